using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace OnvifServer
{
    /// <summary>
    /// SOAP fault messages in the ONVIF form: a code, an ONVIF subcode and a reason.
    /// </summary>
    internal static class OnvifHelper
    {
        private const string FaultAction = "http://www.w3.org/2005/08/addressing/soap/fault";

        /// <summary>
        /// The fault for an action the device does not implement: env:Receiver,
        /// ter:ActionNotSupported.
        /// </summary>
        public static Message CreateActionNotSupportedErrorMessage(MessageVersion messageVersion)
        {
            var fault = OnvifFaultException.CreateFault(false, "Optional Action Not Implemented", "ActionNotSupported");
            return CreateFaultMessage(fault, messageVersion);
        }

        /// <summary>
        /// Without WS-Addressing (plain SOAP 1.2, as ONVIF uses) the message carries no action
        /// header: a client would have to understand it.
        /// </summary>
        public static Message CreateFaultMessage(MessageFault fault, MessageVersion messageVersion)
        {
            var action = messageVersion.Addressing == AddressingVersion.None ? null : FaultAction;
            return Message.CreateMessage(messageVersion, fault, action);
        }
    }

    /// <summary>
    /// A request the device refuses with an ONVIF fault (answered with HTTP 400 and the fault).
    /// </summary>
    internal class OnvifFaultException : Exception
    {
        private readonly bool _senderFault;
        private readonly string[] _subcodes;

        /// <param name="senderFault">true for env:Sender (the request is wrong), false for env:Receiver.</param>
        /// <param name="reason">The fault's reason text.</param>
        /// <param name="subcodes">The ter: subcodes, outermost first, e.g. "InvalidArgVal", "NoProfile".</param>
        public OnvifFaultException(bool senderFault, string reason, params string[] subcodes) : base(reason)
        {
            _senderFault = senderFault;
            _subcodes = subcodes;
        }

        public MessageFault CreateMessageFault()
        {
            return CreateFault(_senderFault, Message, _subcodes);
        }

        internal static MessageFault CreateFault(bool senderFault, string reason, params string[] subcodes)
        {
            FaultCode code = null;
            for (var i = subcodes.Length - 1; i >= 0; i--)
            {
                code = new FaultCode(subcodes[i], OnvifNamespaces.Error, code);
            }
            code = senderFault ? FaultCode.CreateSenderFaultCode(code) : FaultCode.CreateReceiverFaultCode(code);
            return MessageFault.CreateFault(code, new FaultReason(reason));
        }
    }

    /// <summary>Error codes the device reports in its status.</summary>
    internal enum BitResources
    {
        /// <summary>The listener failed while answering (chosen here: no code names a number).</summary>
        HttpServerCanNotStart = 1
    }

    /// <summary>
    /// The ONVIF access classes of the operations the device answers. Pre-auth operations
    /// (time, services, capabilities) are answered without credentials.
    /// </summary>
    internal enum EAccessClass
    {
        anonymous,
        PRE_AUTH = anonymous,
        READ_SYSTEM,
        READ_MEDIA
    }
}
