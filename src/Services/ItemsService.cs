/*
 * Reads message and category records from a REST backend through one HttpClient, whose base
 * address and Basic credentials are read from App when the service is constructed. The two list
 * calls send GETs and unwrap the resource array from the reply, while getSpecificItem posts the
 * item as JSON and reads back one record. HTTP failures, including non-success status codes,
 * become a null result, but JSON errors still propagate to the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using whatsapp_Messages_Status_Images;
using whatsapp_Messages_Status_Images.Models;

namespace whatsapp_Messages_Status_Images.Services
{
    public class ItemsService : IItemsService<ItemsModelObject>
    {
        HttpClient client;

        public ItemsService()
        {
            client = new HttpClient();
            // Request paths are relative and have no leading slash, so they resolve beneath this
            // base path as long as it ends with a slash.
            client.BaseAddress = new Uri($"{App.BackendUrl}");
            // Response bodies over 256000 bytes cannot be buffered and make the read fail.
            client.MaxResponseContentBufferSize = 256000;
            client.DefaultRequestHeaders.Add("Accept", "application/json");

            // Basic authentication sends the UTF-8 bytes of user:password encoded as Base64.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(App.BackendCredentials);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(plainTextBytes));
        }

        public async Task<List<ItemsModelObject>> getItemsList(ItemsModelObject item)
        {
            HttpResponseMessage response = null;
            string jsonString = string.Empty;

            try
            {
                // For fk_category 3 this requests msg_text?filter=fk_category=3 under the base
                // path.
                response = await client.GetAsync("msg_text?filter=fk_category="+item.fk_category+"");
                // A non-success status throws HttpRequestException, which the catch below turns
                // into null.
                response.EnsureSuccessStatusCode();

                jsonString = await response.Content.ReadAsStringAsync();

                ResourceItemList resourceData = JsonConvert.DeserializeObject<ResourceItemList>(jsonString);

                return await Task.Run(() => { return resourceData.resource; });

            }
            catch (HttpRequestException)
            {
                return null;
            }
        }


        public async Task<List<Catgeory>> getCategoryList(ItemsModelObject item)
        {
            HttpResponseMessage response = null;
            string jsonString = string.Empty;

            try
            {
                // The item argument is not used; every category is requested.
                response = await client.GetAsync("category");
                response.EnsureSuccessStatusCode();

                jsonString = await response.Content.ReadAsStringAsync();

                ResourceCategory resourceData = JsonConvert.DeserializeObject<ResourceCategory>(jsonString);

                return await Task.Run(() => { return resourceData.resource; });

            }
            catch (HttpRequestException)
            {
                return null;
            }
        }

        public async Task<ItemsModelObject> getSpecificItem(ItemsModelObject item)
        {
            try
            {
                var json = JsonConvert.SerializeObject(item);

                var response = await client.PostAsync("Item/getCategory",
                                              new StringContent(json, Encoding.UTF8, "application/json"));
                response.EnsureSuccessStatusCode();

                var jsonString = await response.Content.ReadAsStringAsync();                

                return await Task.Run(() => { return JsonConvert.DeserializeObject<ItemsModelObject>(jsonString); });
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
