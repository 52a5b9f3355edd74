/*
 * Integration tests against a running local site, covering the SOAP login service, the Silverlight
 * host page, the entity context over the database and the JSON data service under the protected
 * folder. LoggedIn posts a SOAP login and hands back that same HttpClient, so whatever session
 * state the login response sets travels with the client's later requests. Tests that read rows
 * first insert them through myDBEntities under fresh GUID keys, so they do not depend on rows left
 * by earlier runs.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using myDataService;
using Xunit;

public class SiteTests
{
	const string Site = "http://127.0.0.1:8080/", Service = Site + "protectedweb/myWebDataService.svc";

	/// <summary>
	/// Asserts the expected loginResult before returning, so with the default password a rejected
	/// login fails the test here, and passing "failed" checks a rejected login instead.
	/// </summary>
	static HttpClient LoggedIn(string password = "dbadmin", string result = "ok")
	{
		var client = new HttpClient();
		var soap = new StringContent($"<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><login><userID>dbadmin</userID><password>{password}</password></login></s:Body></s:Envelope>", null, "text/xml");
		soap.Headers.Add("SOAPAction", "\"urn:loginService/login\"");
		Assert.Contains($"<loginResult>{result}</loginResult>", client.PostAsync(Site + "publicweb/loginService.svc", soap).Result.Content.ReadAsStringAsync().Result);
		return client;
	}

	/// <summary>
	/// The "N" format gives 32 hex digits without hyphens, a new key on every call.
	/// </summary>
	static string NewKey() => Guid.NewGuid().ToString("N");

	[Fact]
	public void IndexHostsTheSilverlightClient()
	{
		var page = new HttpClient().GetStringAsync(Site + "publicweb/index.aspx").Result;
		Assert.Contains("ScriptResource.axd", page);
		Assert.Contains("<param name=\"source\" value=\"/ClientBin/myDataService.xap\"", page);
	}

	[Fact]
	public void AnonymousRequestGoesToLogin()
	{
		// The client follows the redirect that a request without a successful login receives, so
		// the final request URI is the login page rather than the service.
		var response = LoggedIn("p", "failed").GetAsync(Service + "/tabA").Result;
		Assert.Equal("/publicweb/Login.aspx", response.RequestMessage.RequestUri.AbsolutePath);
		Assert.Contains("id=\"form1\"", response.Content.ReadAsStringAsync().Result);
	}

	[Fact]
	public void ContextSavesRowsAndReadsThemBack()
	{
		string a = NewKey(), x = NewKey();
		using (var db = new myDBEntities())
		{
			db.AddTotabA(new tabA { a = a, b = "b" });
			var row = tabX.CreatetabX(x);
			row.z = "z";
			db.AddTotabX(row);
			db.SaveChanges();
		}
		using (var db = new myDBEntities())
		{
			var rowA = db.tabA.Single(t => t.a == a);
			// ToList loads every tabX row, and Single then picks the row in memory rather than in
			// SQL.
			var rowX = db.tabX.ToList().Single(t => t.x == x);
			Assert.Equal(new[] { "b", null, null, "z" }, new[] { rowA.b, rowA.c, rowX.y, rowX.z });
		}
	}

	[Fact]
	public void LoggedInClientReadsSetsAndKeys()
	{
		var a = NewKey();
		using (var db = new myDBEntities())
		{
			db.AddTotabA(new tabA { a = a, c = "c" });
			db.SaveChanges();
		}
		var client = LoggedIn();
		// Columns come out in a, b, c order, with b serialized as null because it was never set.
		var row = $"{{\"a\":\"{a}\",\"b\":null,\"c\":\"c\"}}";
		Assert.Equal("{\"d\":{\"EntitySets\":[\"tabA\",\"tabX\"]}}", client.GetStringAsync(Service).Result);
		Assert.Contains(row, client.GetStringAsync(Service + "/tabA").Result);
		Assert.Equal($"{{\"d\":{row}}}", client.GetStringAsync(Service + $"/tabA('{a}')").Result);
	}

	[Fact]
	public void DataServiceRefusesUnknownRowsAndWrites()
	{
		var client = LoggedIn();
		Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(Service + "/tabZ").Result.StatusCode);
		Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(Service + $"/tabA('{NewKey()}')").Result.StatusCode);
		// The method check comes before any database lookup, so the empty body is never read.
		Assert.Equal(HttpStatusCode.Forbidden, client.PostAsync(Service + "/tabA", new StringContent("{}")).Result.StatusCode);
	}
}
