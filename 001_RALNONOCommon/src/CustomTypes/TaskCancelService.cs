/*
 * Hands out cancellation tokens and cancels the newest one. GetToken must run before Cancel,
 * because the source is created there. Each GetToken call replaces the source, so earlier tokens
 * are no longer reached by Cancel.
 */
using System.Threading;
using System.Threading.Tasks;

namespace RALNONO.Common.CustomTypes
{
    public class TaskCancelService
    {
        Task _associatedTask;
        private CancellationTokenSource _source;
        private CancellationToken _token;

        public bool IsCancelNeeded => _source != null && !_source.IsCancellationRequested;

        public void Cancel()
        {
            _source.Cancel();
        }

        public CancellationToken GetToken()
        {
            _source = new CancellationTokenSource();
            _token = _source.Token;
            return _token;
        }
    }
}
