// Stand-in for System.Data.Services (not implemented in Mono, not served): a read-only JSON service over an ObjectContext.
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace System.Data.Services
{
	[Flags]
	public enum EntitySetRights { None, ReadSingle, ReadMultiple, AllRead }

	public enum ServiceOperationRights { None, AllRead }

	public interface IDataServiceConfiguration
	{
		void SetEntitySetAccessRule(string name, EntitySetRights rights);
		void SetServiceOperationAccessRule(string name, ServiceOperationRights rights);
	}

	[ServiceContract]
	public interface IRequestHandler
	{
		[OperationContract, WebInvoke(Method = "*", UriTemplate = "*")]
		Stream ProcessRequest();
	}

	public class DataService<T> : IRequestHandler, IDataServiceConfiguration where T : ObjectContext, new()
	{
		static Dictionary<string, EntitySetRights> rules;

		public void SetEntitySetAccessRule(string name, EntitySetRights rights) => rules[name] = rights;

		/// <summary>
		/// The rule is discarded in this stub, whereas WCF Data Services records service-operation
		/// rights.
		/// </summary>
		public void SetServiceOperationAccessRule(string name, ServiceOperationRights rights) { }

		static bool May(string name, EntitySetRights rights) =>
			((rules.TryGetValue(name, out var r) || rules.TryGetValue("*", out r) ? r : 0) & rights) != 0;

		public Stream ProcessRequest()
		{
			lock (GetType())
				if (rules == null)
				{
					rules = new Dictionary<string, EntitySetRights>();
					GetType().GetMethod("InitializeService").Invoke(null, new object[] { this });
				}
			var request = WebOperationContext.Current.IncomingRequest;
			var response = WebOperationContext.Current.OutgoingResponse;
			var match = request.UriTemplateMatch;
			var path = Uri.UnescapeDataString(match.RequestUri.AbsolutePath.Substring(match.BaseUri.AbsolutePath.Length - 1).Trim('/'));
			var m = Regex.Match(path, @"^(\w+)(?:\('(.*)'\))?$");
			var name = m.Groups[1].Value;
			object d = null;
			// Responses are always JSON in this stub, whereas WCF Data Services answers with Atom
			// XML unless the client asks for JSON.
			response.ContentType = "application/json";
			// Every method other than GET gets 403 here, while WCF Data Services handles POST, PUT
			// and DELETE when the entity set's rights allow writes.
			if (request.Method != "GET")
				response.StatusCode = HttpStatusCode.Forbidden;
			else using (var db = new T())
			{
				var container = db.MetadataWorkspace.GetEntityContainer(db.DefaultContainerName, DataSpace.CSpace);
				Func<object, object> row = o =>
				{
					var r = db.ObjectStateManager.GetObjectStateEntry(o).CurrentValues;
					return Enumerable.Range(0, r.FieldCount).ToDictionary(r.GetName, i => r.IsDBNull(i) ? null : r.GetValue(i));
				};
				if (path == "")
					d = new { EntitySets = container.BaseEntitySets.Select(s => s.Name).Where(s => May(s, EntitySetRights.AllRead)) };
				else if (m.Success && container.TryGetEntitySetByName(name, false, out var set))
					d = !m.Groups[2].Success
						? May(name, EntitySetRights.ReadMultiple) ? ((IEnumerable<object>)typeof(T).GetProperty(name).GetValue(db, null)).Select(row).ToList() : null
						: May(name, EntitySetRights.ReadSingle) && db.TryGetObjectByKey(new EntityKey(db.DefaultContainerName + "." + name, set.ElementType.KeyMembers[0].Name, m.Groups[2].Value), out var o) ? row(o) : null;
				if (d == null)
					response.StatusCode = HttpStatusCode.NotFound;
			}
			var json = new JavaScriptSerializer().Serialize(d == null ? (object)new { error = new { message = $"{response.StatusCode}: {path}" } } : new { d });
			return new MemoryStream(Encoding.UTF8.GetBytes(json));
		}
	}

	public class DataServiceHostFactory : ServiceHostFactory
	{
		// Mono gives later .svc files the last Factory it met.
		public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
		{
			var type = Type.GetType(constructorString);
			return typeof(IRequestHandler).IsAssignableFrom(type) ? new WebServiceHost(type, baseAddresses) : new ServiceHost(type, baseAddresses);
		}
	}
}
