/*
 * Defines the shapes Json.NET fills from backend replies: list replies wrap their records in a
 * resource array, read through ResourceItemList or ResourceCategory, while single records map onto
 * ItemsModelObject.
 */
using System.Collections.Generic;

namespace whatsapp_Messages_Status_Images.Models
{
    public class ItemsModelObject
    {
        public int id_msg { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// Sent as the filter value when ItemsService requests the message list.
        /// </summary>
        public int fk_category { get; set; }
        public string category { get; set; }
        public string update_time { get; set; }
        public bool isfav { get; set; }
        
    }


    public class Catgeory
    {
        public int id_category { get; set; }
        public string category_type { get; set; }
        public string update_time { get; set; }

    }

    public class ResourceItemList
    {
        public List<ItemsModelObject> resource { get; set; }
    }

    public class ResourceCategory
    {
        public List<Catgeory> resource { get; set; }
    }


}
