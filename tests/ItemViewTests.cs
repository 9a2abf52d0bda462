/*
 * Checks ItemView's three reads against the backend at BACKEND_URL, whose rows are fixed, so exact
 * ids and texts can be asserted. Each test builds its own view through Start, which sets the URL
 * and initializes App before it constructs the view. The last test covers empty answers and a
 * backend that cannot be reached.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using whatsapp_Messages_Status_Images;
using whatsapp_Messages_Status_Images.Models;
using whatsapp_Messages_Status_Images.Services;
using whatsapp_Messages_Status_Images.ViewModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs ItemView's jobs the way a page does, against the backend stand-in whose table URL
    /// tests/run.sh hands in as BACKEND_URL. The stand-in serves stubs/Backend/data.json.
    /// </summary>
    public class ItemViewTests
    {
        static ItemView Start()
        {
            // If BACKEND_URL is unset, GetEnvironmentVariable returns null, and that null becomes
            // the backend URL.
            App.BackendUrl = Environment.GetEnvironmentVariable("BACKEND_URL");
            App.Initialize();
            return new ItemView();
        }

        [Fact]
        public async Task GetCategoryListsTheCategories()
        {
            var categories = await Start().getCategory(new ItemsModelObject());

            Assert.Equal(new[] { "Good morning", "Birthday", "Good night" }, categories.Select(c => c.category_type));
            Assert.Equal(new[] { 1, 2, 3 }, categories.Select(c => c.id_category));
        }

        [Fact]
        public async Task GetItemsListListsTheMessagesOfOneCategory()
        {
            var items = await Start().getItemsList(new ItemsModelObject { fk_category = 1 });

            Assert.Equal(new[] { 1, 2 }, items.Select(i => i.id_msg));
            Assert.All(items, i => Assert.Equal(1, i.fk_category));
        }

        [Fact]
        public async Task GetSpecificItemGivesTheMessageWithItsCategory()
        {
            var item = await Start().getSpecificItem(new ItemsModelObject { id_msg = 3 });

            Assert.Equal("Happy birthday, have a great day!", item.msg);
            Assert.Equal("Birthday", item.category);
        }

        [Fact]
        public async Task MissingRowsAndAnUnreachableBackend()
        {
            var view = Start();
            // A category with no rows is expected to give an empty list, not null, while an id
            // that matches no message gives null.
            Assert.Empty(await view.getItemsList(new ItemsModelObject { fk_category = 3 }));
            Assert.Null(await view.getSpecificItem(new ItemsModelObject { id_msg = 99 }));

            // Nothing is expected to listen on port 1 of the loopback address, so each call should
            // return null instead of throwing. App.BackendUrl is static, but Start sets it again
            // in every test, so this change does not carry into the others.
            App.BackendUrl = "http://127.0.0.1:1/api/v2/MY_DB_SERVICE/_table/";
            var service = new ItemsService();
            Assert.Null(await service.getCategoryList(new ItemsModelObject()));
            Assert.Null(await service.getItemsList(new ItemsModelObject { fk_category = 1 }));
            Assert.Null(await service.getSpecificItem(new ItemsModelObject { id_msg = 1 }));
        }
    }
}
