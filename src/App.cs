using whatsapp_Messages_Status_Images.Services;
using whatsapp_Messages_Status_Images.Models;

namespace whatsapp_Messages_Status_Images
{
    public class App
    {
        /// <summary>
        /// Base address for all table requests. ItemsService resolves its relative paths against
        /// it, so keep the trailing slash.
        /// </summary>
        public static string BackendUrl = "https://backend.example/api/v2/MY_DB_SERVICE/_table/";

        /// <summary>
        /// Basic credentials as "user:password"; the host sets them before ItemsService is built,
        /// so they can change without a rebuild.
        /// </summary>
        public static string BackendCredentials = "YOUR_USER@example.com:YOUR_PASSWORD";

        /// <summary>
        /// Must run before ItemView resolves the service; otherwise ItemView builds a fresh
        /// ItemsService on each access.
        /// </summary>
        public static void Initialize()
        {
            ServiceLocator.Instance.Register<IItemsService<ItemsModelObject>, ItemsService>();
        }
    }
}
