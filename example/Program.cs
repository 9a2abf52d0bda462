/*
 * Reads the category list, the messages of one category and a single message from the table
 * backend through ItemView, and prints each to the console. Main sets App.BackendUrl from the
 * first argument and calls App.Initialize before it builds the view. The second and third
 * arguments are parsed as integer ids. The category listing runs through a Command<int>, as a page
 * tap would. Main awaits the task that command's action stores before it asks for the single
 * message, so the outputs print in that order.
 */
using System;
using System.Threading.Tasks;
using whatsapp_Messages_Status_Images;
using whatsapp_Messages_Status_Images.Models;
using whatsapp_Messages_Status_Images.ViewModel;

namespace Example
{
    /// <summary>
    /// Does the host's part that the app's pages do: points App at the backend, initializes it and
    /// runs ItemView's jobs. Arguments: the backend's table URL, a category id and a message id.
    /// </summary>
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // Each of args[0], args[1] and args[2] must be present, or indexing the array throws
            // when that argument is reached.
            App.BackendUrl = args[0];
            App.Initialize();
            var view = new ItemView();

            // A null result stands for a failed read, so it is reported instead of enumerated.
            var categories = await view.getCategory(new ItemsModelObject());
            if (categories == null)
            {
                Console.WriteLine("The categories could not be read from the backend.");
            }
            else
            {
                Console.WriteLine("Categories:");
                foreach (var category in categories)
                {
                    Console.WriteLine($"  {category.id_category}: {category.category_type}");
                }
            }

            // A page's list tap runs this command with the tapped category's id.
            Task listing = null;
            // Execute takes a synchronous action, so the lambda stores the task instead of
            // awaiting it. Main awaits listing afterwards, once Execute has run the action, so the
            // messages print before the single message.
            var showMessages = new Command<int>(id => listing = ShowMessages(view, id));
            // int.Parse throws a FormatException for a non-numeric id such as "abc".
            showMessages.Execute(int.Parse(args[1]));
            await listing;

            var item = await view.getSpecificItem(new ItemsModelObject { id_msg = int.Parse(args[2]) });
            if (item == null)
            {
                Console.WriteLine($"Message {args[2]} could not be read: no message has that id, or the backend can't be reached.");
            }
            else
            {
                Console.WriteLine($"Message {item.id_msg} ({item.category}): {item.msg}");
            }
        }

        static async Task ShowMessages(ItemView view, int category)
        {
            // A null list means the read failed, while an empty list means the backend answered
            // with no rows, so the two are reported apart.
            var items = await view.getItemsList(new ItemsModelObject { fk_category = category });
            if (items == null)
            {
                Console.WriteLine($"The messages of category {category} could not be read from the backend.");
            }
            else if (items.Count == 0)
            {
                Console.WriteLine($"Category {category} has no messages.");
            }
            else
            {
                Console.WriteLine($"Messages of category {category}:");
                foreach (var item in items)
                {
                    Console.WriteLine($"  {item.id_msg}: {item.msg}");
                }
            }
        }
    }
}
