// Stand-in for the company's central web service: the SOAP 1.1 operations the program calls, over one DataSet XML file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

// Arguments: port [data file]. The data file defaults to the AfsData.xml shipped beside the program.
int port = int.Parse(args[0]);
string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "AfsData.xml");
var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<IAfsService>(new AfsService(dataFile));
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<IAfsService>("/AfsService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IAfsService
{
    [OperationContract(Action = "http://tempuri.org/HelloWorld")]
    string HelloWorld();

    [OperationContract(Action = "http://tempuri.org/GetUserInfo")]
    CBLUser GetUserInfo(int userId);

    [OperationContract(Action = "http://tempuri.org/SaveHistoryForSpecificClient")]
    bool SaveHistoryForSpecificClient([XmlElement("ds")] DataSet ds, int major, int minor, int revision);

    [OperationContract(Action = "http://tempuri.org/GetSyncDataForSpecificClient")]
    [return: XmlElement("GetSyncDataForSpecificClientResult")]
    DataSet GetSyncDataForSpecificClient(int major, int minor, int revision);

    [OperationContract(Action = "http://tempuri.org/RegisterUser")]
    bool RegisterUser(string email);

    [OperationContract(Action = "http://tempuri.org/ConfirmUser")]
    CBLUser ConfirmUser(string registrationCode);
}

[XmlType(Namespace = "http://tempuri.org/")]
public class CBLUser
{
    public int Id { get; set; }
    public int Active { get; set; }
    public string Name { get; set; }
    public string Email { get; set; }
}

public class AfsService : IAfsService
{
    // What the client downloads, named as its local tables. AFS_settings is never among them.
    static readonly string[] ReferenceTables = { "AFS_item_number", "AFS_elt_list", "AFS_serial_history", "AFS_update", "AFS_default_values" };
    static readonly string[] HistoryTables = { "AFS_history", "AFS_history_elt" };

    readonly string dataFile;
    readonly DataSet data = new DataSet();

    public AfsService(string dataFile)
    {
        this.dataFile = dataFile;
        data.ReadXml(dataFile, XmlReadMode.ReadSchema);
        data.AcceptChanges();
    }

    public string HelloWorld() => "Hello World";

    public CBLUser GetUserInfo(int userId)
    {
        lock (data)
        {
            DataRow row = data.Tables["technicians"].Rows.Find(userId);
            if (row == null) return null;
            return new CBLUser { Id = (int)row["Id"], Active = (int)row["Active"], Name = row["Name"] as string, Email = row["Email"] as string };
        }
    }

    // Uploaded rows replace stored rows with the same key; each value is converted to the stored column's type.
    public bool SaveHistoryForSpecificClient(DataSet ds, int major, int minor, int revision)
    {
        if (ds == null) return false;
        lock (data)
        {
            foreach (string name in HistoryTables)
            {
                DataTable upload = ds.Tables[name], stored = data.Tables[name];
                if (upload == null) continue;
                foreach (DataRow row in upload.Rows)
                {
                    DataRow newRow = stored.NewRow();
                    foreach (DataColumn c in upload.Columns)
                        if (stored.Columns.Contains(c.ColumnName)) newRow[c.ColumnName] = row[c];
                    stored.Rows.Find(stored.PrimaryKey.Select(k => newRow[k]).ToArray())?.Delete();
                    stored.Rows.Add(newRow);
                }
            }
            Save();
        }
        return true;
    }

    public DataSet GetSyncDataForSpecificClient(int major, int minor, int revision)
    {
        DataSet result = new DataSet("NewDataSet");
        lock (data)
        {
            foreach (string name in ReferenceTables.Concat(HistoryTables))
                result.Tables.Add(data.Tables[name].Copy());
        }
        foreach (DataRow row in result.Tables["AFS_history"].Rows)
            row["update_required"] = 0;
        // Rows go out unchanged: the client marks them added itself before inserting them.
        result.AcceptChanges();
        return result;
    }

    public bool RegisterUser(string email)
    {
        lock (data)
        {
            data.Tables["registrations"].Rows.Add(email, DateTime.Now);
            Save();
        }
        return true;
    }

    // Registration codes are issued by the company only; this stand-in confirms none.
    public CBLUser ConfirmUser(string registrationCode) => null;

    void Save()
    {
        data.AcceptChanges();
        data.WriteXml(dataFile, XmlWriteMode.WriteSchema);
    }
}
