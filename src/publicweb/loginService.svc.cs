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
                FormsAuthentication.SetAuthCookie("dbadmin", false);
                return "ok";    
            }
        }
}
