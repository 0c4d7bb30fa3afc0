// Stand-in for the maker's web services that the program calls (the assessment API, the shared
// service and the hiring API), which can't be had here. It answers each call from data.json and
// from what it was sent, and appends every report it receives to results.jsonl.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
// The program reads the member names as its models write them.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

string root = app.Environment.ContentRootPath;
string resultsPath = Path.Combine(root, "results.jsonl");
var sessions = new ConcurrentDictionary<string, string?>();
var readOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
Data Read() => JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(root, "data.json")), readOptions)!;
bool Same(string? a, string? b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
void Record(string call, object entry)
{
    lock (resultsPath)
        File.AppendAllText(resultsPath, JsonSerializer.Serialize(new { Call = call, Received = DateTime.UtcNow, Entry = entry }) + "\n");
}
object Session(bool valid, string? sessionId = null, string? applicantId = null, int assessmentType = 0, string? user = null, string? domain = null) =>
    new { Valid = valid, SessionId = sessionId, ApplicantId = applicantId, AssessmentType = assessmentType, AgentADUser = user, AgentADDomain = domain };
string Issue(string? uuid)
{
    string id = Guid.NewGuid().ToString();
    sessions[id] = uuid;
    return id;
}
Person? Applicant(Data data, string? email, string? firstName, string? lastName) =>
    data.Applicants.FirstOrDefault(x => Same(x.Email, email) && Same(x.FirstName, firstName) && Same(x.LastName, lastName));
Person? Agent(Data data, string? user, string? domain) =>
    data.Agents.FirstOrDefault(x => Same(x.User, user) && Same(x.Domain, domain));

var assessment = app.MapGroup("{branch}/api/Assessment");
assessment.MapPost("getVersion", (VersionRequest request) =>
{
    var version = Read().Versions.FirstOrDefault(x => x.ID == request.ID);
    return version is null ? Results.NotFound() : Results.Ok(version);
});
assessment.MapPost("startSession", (StartSessionRequest request) =>
{
    Data data = Read();
    Person? applicant = request.HirepointId is null or "0"
        ? Applicant(data, request.Email, request.FirstName, request.LastName)
        : data.Applicants.FirstOrDefault(x => x.HirepointId == request.HirepointId);
    return applicant is null ? Session(false)
        : Session(true, Issue(request.UuId), applicant.HirepointId, request.AssessmentId);
});
assessment.MapPost("startSessionAgent", (StartSessionAgentRequest request) =>
{
    Person? agent = Agent(Read(), request.agentLogin?.username, request.agentLogin?.domain);
    return agent is null || agent.Password != request.agentLogin?.password ? Session(false)
        : Session(true, Issue(request.uuId), null, request.assessmentId, agent.User, agent.Domain);
});
assessment.MapPost("getUUIDApplicant", (ApplicantRequest request) =>
    Applicant(Read(), request.Email, request.FirstName, request.LastName)?.Machines ?? new List<string>());
assessment.MapPost("getUUIDAgent", (AgentRequest request) =>
    Agent(Read(), request.User, request.Domain)?.Machines ?? new List<string>());
assessment.MapGet("getUSBConfigurationList", () => Read().UsbDrives);
assessment.MapPost("getUSBRequirementLink", (UsbLinkRequest request) =>
    new { request.AppID, Description = Read().UsbRequirementLinks.GetValueOrDefault(request.AppID.ToString()) });
assessment.MapPost("processERTAssessment", (JsonObject report) =>
{
    var faults = new List<object>();
    string? sessionId = (string?)report["SessionID"];
    string? status = (string?)report["Status"];
    if (sessionId is null || !sessions.TryGetValue(sessionId, out string? uuid))
        faults.Add(new { Key = "SessionID", Value = "No session " + sessionId + " was started." });
    else if (!Same(uuid, (string?)report["UUID"]))
        faults.Add(new { Key = "UUID", Value = "The report comes from another machine than the session." });
    if (status is not ("Pass" or "Fail"))
        faults.Add(new { Key = "Status", Value = "The status " + status + " is neither Pass nor Fail." });
    Record("processERTAssessment", report);
    return new { Valid = faults.Count == 0, MinimumRequirementForErrors = faults };
});

app.MapGet("{branch}/api/Application", (string? hash, string? applicationName) =>
{
    Data data = Read();
    var application = data.Applications.FirstOrDefault(x => x.Name == applicationName);
    string? error = hash != data.ApiHash ? "WS-SS-0001" : application is null ? "WS-SS-0002" : null;
    return new
    {
        ApplicationDetails = application is null ? null : new { application.Id, application.Name, application.Enable },
        Properties = error is null ? application!.Properties : null,
        Valid = error is null,
        ErrorCode = error,
        ErrorDescription = error switch { "WS-SS-0001" => "The hash is not valid.", "WS-SS-0002" => "No application " + applicationName + ".", _ => null },
        InternalError = (string?)null
    };
});
app.MapPost("{branch}/api/Util/GenerateMachineUuidAsync", (UuidRequest request) =>
{
    string? hardware = request.StringPairBag?.KeyValues?.FirstOrDefault(x => x.Key == "FullHardware")?.Value;
    bool valid = request.Hash?.ApiHash == Read().ApiHash && hardware is not null;
    return new
    {
        Identifier = valid ? new Guid(MD5.HashData(Encoding.UTF8.GetBytes(hardware!))).ToString() : null,
        Valid = valid,
        ErrorCode = valid ? null : "WS-SS-0001",
        ErrorDescription = valid ? null : "The hash or the hardware is missing or not valid.",
        InternalError = (string?)null
    };
});
app.MapPost("{branch}/api/NewHire/InformStableNetworkAsync", (InformRequest request) =>
{
    Data data = Read();
    string? hirepointId = request.Applicant?.hirepointId;
    string? error = request.Hash?.ApiHash != data.ApiHash ? "WS-NH-0001"
        : data.Applicants.Any(x => x.HirepointId == hirepointId) ? null : "WS-NH-0002";
    if (error is null)
        Record("InformStableNetwork", new { hirepointId, request.Success });
    return new
    {
        Valid = error is null,
        ErrorCode = error ?? "WS-NH-0000",
        ErrorDescription = error == "WS-NH-0001" ? "The hash is not valid." : error is null ? null : "No applicant " + hirepointId + ".",
        InternalError = (string?)null
    };
});
app.Run();

record Data(string ApiHash, List<VersionInfo> Versions, List<Person> Applicants, List<Person> Agents, List<JsonObject> UsbDrives,
    Dictionary<string, string> UsbRequirementLinks, List<Application> Applications);
record VersionInfo(int ID, string URL, string Version);
record Person(string? HirepointId, string? FirstName, string? LastName, string? Email, string? User, string? Domain, string? Password, List<string> Machines);
record Application(int Id, string Name, bool Enable, List<JsonObject> Properties);
record VersionRequest(int ID);
record StartSessionRequest(int AssessmentId, string? UuId, string? HirepointId, string? Email, string? FirstName, string? LastName);
record AgentLogin(string? username, string? password, string? domain);
record StartSessionAgentRequest(AgentLogin? agentLogin, int assessmentId, string? uuId);
record ApplicantRequest(string? FirstName, string? LastName, string? Email);
record AgentRequest(string? Domain, string? User);
record UsbLinkRequest(int AppID);
record Hash(string? ApiHash);
record KeyValue(string? Key, string? Value);
record StringPairBag(List<KeyValue>? KeyValues);
record UuidRequest(Hash? Hash, StringPairBag? StringPairBag);
record Applicant(string? hirepointId, string? email);
record InformRequest(Hash? Hash, Applicant? Applicant, bool Success);
