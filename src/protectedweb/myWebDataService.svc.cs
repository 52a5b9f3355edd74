using System.Data.Services;
using System.ServiceModel.Web;
using System.Web;

namespace myDataService.protectedweb
{
    public class myWebDataService : DataService<myDBEntities>
    {
        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(IDataServiceConfiguration config)
        {
            // The "*" rules give every entity set and service operation read rights only, so
            // writes are refused.
            config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);

        }
    }
}
