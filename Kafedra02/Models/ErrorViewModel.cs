/*
 * Carries a request id to the error view, exposing whether one exists.
 */
namespace Kafedra02.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }

        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
