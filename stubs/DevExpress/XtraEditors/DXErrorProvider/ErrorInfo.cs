// Stand-in for the DevExpress data-error interface (DevExpress can't be had here): how a data object
// reports the error of one property or of itself.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
    }

    public class ErrorInfo
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);

        void GetError(ErrorInfo info);
    }
}
