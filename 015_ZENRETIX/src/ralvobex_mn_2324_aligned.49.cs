using System.Web;
using System.Web.Services;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using RalvoBex.MN.Sdk;

public partial class ralvobex_mn_2324_aligned: ralvobex_zenretix {
}
