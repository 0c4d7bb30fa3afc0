/*
 * An application's integer Id, Name and Enable flag, nested in ApplicationDetailsResponse.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class ApplicationDetails
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enable { get; set; }
    }
}
