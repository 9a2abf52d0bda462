/*
 * Declares the three asynchronous backend lookups ItemView forwards to; ItemsService implements
 * them and returns null when the HTTP request fails.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using whatsapp_Messages_Status_Images.Models;

namespace whatsapp_Messages_Status_Images.Services
{
    public interface IItemsService<T>
    {        
        Task<List<ItemsModelObject>> getItemsList(ItemsModelObject item);
        Task<ItemsModelObject> getSpecificItem(ItemsModelObject item);
        Task<List<Catgeory>> getCategoryList(ItemsModelObject item);
    }
}
