/*
 * Checks a user ID and password with forms authentication and, when they pass, sets a
 * non-persistent auth cookie under a fixed name. The ASP.NET context is first pulled from the WCF
 * request by reflection, so FormsAuthentication acts on the current HTTP request.
 */
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web.Security;

namespace myDataService.publicweb
{
        [ServiceContract(Namespace = "")]

        [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
        public class loginService
        {

            [OperationContract]
            public string login(string userID, string password)
            {
                var request = OperationContext.Current.RequestContext;
                var context = request.GetType().GetProperty("Context").GetValue(request, null);
                // This must come before Authenticate and SetAuthCookie, which both read
                // HttpContext.Current.
                HttpContext.Current = (HttpContext)context.GetType().GetProperty("Source").GetValue(context, null);
                if (!FormsAuthentication.Authenticate(userID, password))
                    return "failed";
                FormsAuthentication.SetAuthCookie("dbadmin", false);
                return "ok";    
            }
        }
}
