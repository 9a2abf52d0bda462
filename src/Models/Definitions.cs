/*
 * Holds two static string values, TAB_MSG and TAB_IMG, shared across the app.
 */
namespace whatsapp_Messages_Status_Images.Models
{
    public class Definitions
    {
        public static string TAB_MSG = "MESSAGE";
        public static string TAB_IMG = "IMG";
    }
}
