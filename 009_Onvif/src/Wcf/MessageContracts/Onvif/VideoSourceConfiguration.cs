namespace Wcf.MessageContracts.Onvif
{
    public class VideoSourceConfiguration
    {
        /// <summary>The video source (camera input) the configuration takes its picture from.</summary>
        public string SourceToken { get; set; }
    }
}
