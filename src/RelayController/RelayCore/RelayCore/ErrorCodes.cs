/*
 * Shared return codes: zero is success, and negative values mean failure or a declined
 * confirmation.
 */
namespace RelayCore
{
    class ErrorCodes
    {
        public const int kMessageConfirmationCancel = -2;
        public const int kErrorFail = -1;
        public const int kSuccess = 0;
    }
}
