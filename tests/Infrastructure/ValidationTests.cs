/*
 * Tests validation rules on a view model. A failing error-severity rule makes IsValid false and
 * fills the property's error text, with {FieldName} replaced by the label from FieldNames. A
 * warning-severity rule is reported but keeps the state valid. The host-name and host:port helpers
 * are checked against sample strings.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Xunit;

namespace Garvanex.Tests.Infrastructure
{
    public class ValidationTests
    {
        private class ServerModel : ChangeableViewModel
        {
            private int _port = 80;
            private string _host = "server";

            public ServerModel()
            {
                // Port's label in messages; Host has no entry, so its message keeps the name
                // "Host".
                FieldNames["Port"] = "Port number";
                // The test treats both bounds as inclusive: 65536 fails and 65535 passes.
                AddValidationRule(() => Port, () => this, x => x.Port.IsInRange(1, 65535), x => "{FieldName} must be between 1 and 65535");
                // Warning severity must give error text while IsValid stays true.
                AddValidationRule(() => Host, () => this, x => x.Host.IsValidHostName(), x => "{FieldName} is not a host name", ValidationSeverity.Warning);
            }

            public int Port
            {
                get => _port;
                set => SetProperty2(ref _port, value);
            }

            public string Host
            {
                get => _host;
                set => SetProperty2(ref _host, value);
            }
        }

        /// <summary>
        /// Reads a property's current error into a fresh ErrorInfo; an empty ErrorText means no
        /// rule fails for that property.
        /// </summary>
        private static ErrorInfo GetError(ServerModel vm, string propertyName)
        {
            var info = new ErrorInfo();
            vm.GetPropertyError(propertyName, info);
            return info;
        }

        [Fact]
        public void RuleOutOfRangeIsAnErrorWithTheFieldNameInItsMessage()
        {
            var vm = new ServerModel();
            // The defaults, port 80 and host "server", pass both rules.
            Assert.True(vm.Validate());

            vm.Port = 65536;
            Assert.False(vm.IsValid);
            var error = GetError(vm, "Port");
            Assert.Equal("Port number must be between 1 and 65535", error.ErrorText);
            Assert.Equal(ErrorType.Default, error.ErrorType);

            vm.Port = 65535;
            Assert.True(vm.IsValid);
            Assert.Equal(string.Empty, GetError(vm, "Port").ErrorText);
        }

        [Fact]
        public void WarningIsShownButLeavesTheStateValid()
        {
            var vm = new ServerModel { Host = "bad host" };

            Assert.True(vm.IsValid);
            var error = GetError(vm, "Host");
            Assert.Equal("Host is not a host name", error.ErrorText);
            Assert.Equal(ErrorType.Warning, error.ErrorType);
        }

        [Fact]
        public void HostNameAndPortChecks()
        {
            // A leading hyphen and an empty string must both be rejected.
            Assert.True("server-1.example.org".IsValidHostName());
            Assert.False("-server".IsValidHostName());
            Assert.False("".IsValidHostName());

            Assert.True(ValidationHelpers.IsValidHostPort("server:8080"));
            Assert.True(ValidationHelpers.IsValidHostPort("127.0.0.1:80"));
            // Port 0 and a host with no port must both be rejected.
            Assert.False(ValidationHelpers.IsValidHostPort("server:0"));
            Assert.False(ValidationHelpers.IsValidHostPort("server"));
        }
    }
}
