// Stands in for the ESSaver web service, the ASMX service that the monitor's proxy
// ESSaverMonitor.Obrino.ServiceESSaver calls (SOAP 1.1, namespace http://tempuri.org/).
// Start: dotnet run --project stubs/ServiceESSaver --urls http://127.0.0.1:5080 [--data DIR]
// It answers from the files in its data folder (Data/ here, or DIR) and keeps what it is sent
// in that folder's kept/ sub-folder.
using System.Reflection;
using SoapCore;
using ServiceESSaver;

var builder = WebApplication.CreateBuilder(args);
string repoData = typeof(Store).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
    .First(a => a.Key == "DataFolder").Value;
builder.Services.AddSingleton(new Store(builder.Configuration["data"] ?? repoData, repoData));
builder.Services.AddHttpContextAccessor();
builder.Services.AddSoapCore();
builder.Services.AddSingleton<IServiceESSaver, Service>();

var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<IServiceESSaver>("/serviceessaver.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
// The installer that GetESSaverDownloadLink points to.
app.MapGet("/downloads/{name}", (string name, Store store) =>
{
    string path = store.PathOf(Path.GetFileName(name));
    return File.Exists(path) ? Results.File(path, "application/octet-stream", Path.GetFileName(path)) : Results.NotFound();
});
// The address check that WebServiceCaller.GetPublicIP reads ("Address: ..." before "</body>").
app.MapGet("/checkip", (HttpContext http) => Results.Content(
    "<html><head><title>Current IP Check</title></head><body>Current IP Address: " + http.Connection.RemoteIpAddress + "</body></html>", "text/html"));
app.Run();
