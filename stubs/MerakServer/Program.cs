// Stand-in for the MERAK_SERVICE web service (MERAK_SERVICE.asmx), which can't be had here. It listens on
// 127.0.0.1:8090 and answers the two SOAP 1.1 calls that the program makes, getLoginFormula and queryExceRow,
// from an SQLite database that it makes from schema.sql when the file is missing.
// Usage: dotnet MerakServer.dll [database file]
using System.Data;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
const string Tempuri = "http://tempuri.org/";

string dbPath = args.Length > 0 ? args[0] : "merak.db";
bool create = !File.Exists(dbPath);
using var db = new SqliteConnection("Data Source=" + dbPath);
db.Open();
if (create)
{
	new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), db).ExecuteNonQuery();
}

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:8090/");
listener.Start();
Console.WriteLine("MERAK_SERVICE stand-in on http://127.0.0.1:8090/MERAK_SERVICE.asmx, database " + dbPath);
while (true)
{
	HttpListenerContext context = listener.GetContext();
	byte[] response;
	try
	{
		XElement call = XDocument.Load(context.Request.InputStream).Root.Element(XName.Get("Body", Soap)).Elements().First();
		string Arg(string name) => (string)call.Element(XName.Get(name, Tempuri)) ?? "";
		response = call.Name.LocalName switch
		{
			"getLoginFormula" => Envelope(w => Result(w, "getLoginFormula", () =>
			{
				DataSet set = GetLoginFormula(Arg("tableName"), Arg("queryType"), Arg("userID"), Arg("password"));
				set.WriteXmlSchema(w);
				set.WriteXml(w, XmlWriteMode.DiffGram);
			})),
			"queryExceRow" => Envelope(w => Result(w, "queryExceRow", () => w.WriteString(new SqliteCommand(Arg("query"), db).ExecuteNonQuery().ToString()))),
			_ => throw new InvalidOperationException("No method " + call.Name.LocalName),
		};
	}
	catch (Exception e)
	{
		context.Response.StatusCode = 500;
		response = Envelope(w =>
		{
			w.WriteStartElement("soap", "Fault", Soap);
			w.WriteElementString("faultcode", "soap:Server");
			w.WriteElementString("faultstring", e.Message);
			w.WriteEndElement();
		});
	}
	context.Response.ContentType = "text/xml; charset=utf-8";
	context.Response.OutputStream.Write(response);
	context.Response.Close();
}

// "Eng" or "Kor" at the start of the kind picks the user list; a kind ending in PW checks the password too.
DataSet GetLoginFormula(string tableName, string queryType, string userID, string password)
{
	string list = queryType.StartsWith("Eng") ? "ENG_USER_TBL" : queryType.StartsWith("Kor") ? "KOR_USER_TBL" : throw new ArgumentException("Unknown kind " + queryType);
	var command = new SqliteCommand("select USERID, nameText, PaintTy from " + list + " where USERID = $id", db);
	command.Parameters.AddWithValue("$id", userID);
	if (queryType.EndsWith("PW"))
	{
		command.CommandText += " and PASSWD = $pw";
		command.Parameters.AddWithValue("$pw", password);
	}
	var table = new DataTable(tableName);
	using (SqliteDataReader reader = command.ExecuteReader())
	{
		table.Load(reader);
	}
	var set = new DataSet("NewDataSet");
	set.Tables.Add(table);
	return set;
}

static void Result(XmlWriter w, string method, Action writeResult)
{
	w.WriteStartElement(method + "Response", Tempuri);
	w.WriteStartElement(method + "Result", Tempuri);
	writeResult();
	w.WriteEndElement();
	w.WriteEndElement();
}

static byte[] Envelope(Action<XmlWriter> writeBody)
{
	var stream = new MemoryStream();
	using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
	{
		w.WriteStartElement("soap", "Envelope", Soap);
		w.WriteStartElement("soap", "Body", Soap);
		writeBody(w);
		w.WriteEndElement();
		w.WriteEndElement();
	}
	return stream.ToArray();
}
