/*
 * Exposes the backend lookups to the UI by forwarding each call to the items service and passing
 * its result through, including null on HTTP failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using whatsapp_Messages_Status_Images.Models;
using whatsapp_Messages_Status_Images.Services;

namespace whatsapp_Messages_Status_Images.ViewModel
{
    public class ItemView
    {
        public IItemsService<ItemsModelObject> itemsCategory
        {
            // Resolved on every access: the registered instance once App.Initialize has run,
            // otherwise a new ItemsService, with its own HttpClient, for each call.
            get { return ServiceLocator.Instance.Get<IItemsService<ItemsModelObject>>() ?? new ItemsService(); }
        }

        public async Task<List<Catgeory>> getCategory(ItemsModelObject item)
        {
            return await itemsCategory.getCategoryList(item);
        }

        public async Task<ItemsModelObject> getSpecificItem(ItemsModelObject item)
        {
            return await itemsCategory.getSpecificItem(item);
        }

        public async Task<List<ItemsModelObject>> getItemsList(ItemsModelObject item)
        {
            return await itemsCategory.getItemsList(item);
        }

    }
}
