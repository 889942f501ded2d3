/*
 * Runs calls against a server's admin session and provides small lookups on servers, devices,
 * channels, licenses and installation packages. Every Execute variant gets the connection for a
 * server id and holds it inside a UseRef scope. It makes sure the connection is up, then runs the
 * caller's function through the connection's data manager or hands it the connection itself. One
 * async variant retries failed calls with a delay that grows by a second per retry up to five
 * seconds. Device and model lookups read the current session's configuration cache.
 */
namespace Garvanex.Shell.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Properties;

    public static class ServerHelpers
    {
        /// <summary>
        /// Blocks until the call returns; the UseRef scope is disposed whether the call returns or
        /// throws.
        /// </summary>
        public static TResult Execute<TResult>(int serverId, Func<AdminSession, TResult> func)
        {
            GarvanexConnection connection = Globals.GetConnection(serverId);
            using (connection.UseRef())
            {
                connection.EnsureConnection();
                return connection.DataManager.Do(func);
            }
        }
        /// <summary>
        /// Behaves like the id-based overload, taking the id from the server.
        /// </summary>
        public static TResult Execute<TResult>(this Server server, Func<AdminSession, TResult> func)
        {
            GarvanexConnection connection = Globals.GetConnection(server.Id);
            using (connection.UseRef())
            {
                connection.EnsureConnection();
                return connection.DataManager.Do(func);
            }
        }

        /// <summary>
        /// The token is passed both to connecting and to the call, but not to the connection
        /// lookup.
        /// </summary>
        public static async Task<TResult> ExecuteAsync<TResult>(int serverId, Func<AdminSession, TResult> func, CancellationToken cancellationToken)
        {
            GarvanexConnection connection = await Globals.GetConnectionAsync(serverId).ConfigureAwait(false);
            using (connection.UseRef())
            {
                await connection.EnsureConnectionAsync(cancellationToken);
                return await connection.DataManager.DoAsync(func, cancellationToken);
            }
        }

        /// <summary>
        /// Makes up to maxRetryCount + 1 attempts: with maxRetryCount 3, a call that keeps failing
        /// is tried four times and the last exception is rethrown. Cancellation is checked before
        /// each attempt and during each delay.
        /// </summary>
        public static async Task<TResult> ExecuteAsync<TResult>(this Server server, Func<AdminSession, TResult> func, CancellationToken cancellationToken,
            int maxRetryCount = 0)
        {
            int retryCount = 0;
            var autoIncrementalStep = new AutoIncrementalStep(
                incrementTime: TimeSpan.FromSeconds(1),
                maxTimeOut: TimeSpan.FromSeconds(5));

            GarvanexConnection connection = await Globals.GetConnectionAsync(server.Id).ConfigureAwait(false);
            using (connection.UseRef())
            {
                await connection.EnsureConnectionAsync(cancellationToken);
                while (true)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    try
                    {
                        return await connection.DataManager.DoAsync(func, cancellationToken);
                    }
                    catch (Exception)
                    {
                        if (retryCount == maxRetryCount) { throw; }
                    }

                    // The first retry waits the initial zero step, later ones wait 1, 2, 3, 4 and
                    // then 5 seconds, staying at 5 for any further retry.
                    await Task.Delay(autoIncrementalStep.Step, cancellationToken);
                    autoIncrementalStep.Increment();

                    retryCount++;
                }
            }
        }

        /// <summary>
        /// Hands the connected connection itself to the function; the token covers connecting only
        /// and is not passed on to the function.
        /// </summary>
        public static async Task<T> ExecuteAsync<T>(int serverId, Func<GarvanexConnection, Task<T>> function, CancellationToken cancellationToken = default)
        {
            GarvanexConnection connection = await Globals.GetConnectionAsync(serverId).ConfigureAwait(false);
            using (connection.UseRef())
            {
                await connection.EnsureConnectionAsync(cancellationToken);
                return await function(connection);
            }
        }

        /// <summary>
        /// A delay that grows by a fixed increment on each Increment call and never exceeds the
        /// maximum; Step starts at zero and Reset returns it there.
        /// </summary>
        private class AutoIncrementalStep
        {
            private readonly TimeSpan _incrementTime;
            private readonly TimeSpan _maxTimeOut;

            public AutoIncrementalStep(TimeSpan incrementTime, TimeSpan maxTimeOut)
            {
                this._incrementTime = incrementTime;
                this._maxTimeOut = maxTimeOut;
            }

            public TimeSpan Step { get; private set; }

            public void Increment()
            {
                this.Step = this.GetNextStep(this.Step);
            }

            public void Reset()
            {
                this.Step = TimeSpan.Zero;
            }

            /// <summary>
            /// Adds the increment only while below the maximum and then clamps. With a 1 second
            /// increment and a 5 second maximum, 4.5 seconds becomes 5, not 5.5.
            /// </summary>
            private TimeSpan GetNextStep(TimeSpan step)
            {
                if (step<this._maxTimeOut)
                {
                    step += this._incrementTime;
                }

                if (step>this._maxTimeOut)
                {
                    step = this._maxTimeOut;
                }

                return step;
            }
        }

        public static Device GetDevice(this DeviceChannel channel)
        {
            // A ParentId of 0 means the channel has no device, so null is returned without a cache
            // lookup.
            if (channel.ParentId == 0)
            {
                return null;
            }

            return Globals.CurrentSession.DataReader.GetCachedItem<Device>(channel.ParentId, DatabaseType.Configuration);
        }

        public static DeviceModelWrapper GetDeviceModel(this Device device)
        {
            return Globals.CurrentSession.DataReader.GetCachedItem<DeviceModelWrapper>(device.ModelId, DatabaseType.Configuration);
        }

        public static DeviceModelWrapper GetDeviceModel(this DeviceChannel channel)
        {
            return Globals.CurrentSession.DataReader.GetCachedItem<DeviceModelWrapper>(channel.DeviceModelId, DatabaseType.Configuration);
        }

        /// <summary>
        /// Picks one of three messages for the license the model requires. If the session owns any
        /// of that license, the count-exceeded message is used. Otherwise a missing-license message
        /// is used, worded for web pages when the requested license is Web and for devices in every
        /// other case. With no session or no license table the count is taken as 0, and the enum
        /// name stands in when no display name is found.
        /// </summary>
        public static string GetNotEnoughLicensesMessage(this License license, ModelLicenses modelLicense)
        {
            ModelLicenses requiredLicence = License.GetRequredLicence(modelLicense);
            int licenseCount = Globals.CurrentSession?.GetModelLicenses()?.GetValueOrDefault(requiredLicence) ?? 0;
            string licenseName = License.GetModelLicenseName(requiredLicence) ?? $"{modelLicense}";
            return licenseCount != 0
                ? string.Format(Resources.MessageHelper_LicenseCountExceededMessage, licenseName)
                : ((modelLicense == ModelLicenses.Web)
                    ? string.Format(Resources.MessageHelper_WebPageNoLicenseMessage, licenseName)
                    : string.Format(Resources.MessageHelper_DeviceNoLicenseMessage, licenseName));
        }

        /// <summary>
        /// Maps each listed package to its name text; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetPackageName(this InstallationPackages package)
        {
            switch (package)
            {
                case InstallationPackages.Console32:
                    return "Console_x86";
                case InstallationPackages.Console64:
                    return "Console_x64";
                case InstallationPackages.Monitor32:
                    return "Monitor_x86";
                case InstallationPackages.Monitor64:
                    return "Monitor_x64";
                case InstallationPackages.Recording32:
                    return "Recording_x86";
                case InstallationPackages.Recording64:
                    return "Recording_x64";
				case InstallationPackages.HotFix32:
                    return "Hotfix_x32";
                case InstallationPackages.HotFix64:
                    return "Hotfix_x64";
                default:
                    throw new ArgumentOutOfRangeException(nameof(package), package, null);
            }
        }

        public static bool HasRole(this Server server, ServerRoles serverRoles)
        {
            return server.Roles.HasFlag(serverRoles);
        }

        /// <summary>
        /// Adds or removes the given role flags and returns whether Roles changed. None is handled
        /// apart: setting it clears every role, and clearing it sets Full. For example, Roles of
        /// A|B with SetRole(B, false) becomes A and returns true, while a second identical call
        /// returns false.
        /// </summary>
        public static bool SetRole(this Server server, ServerRoles serverRoles, bool isSet)
        {
            ServerRoles noServerRole = server.Roles;

            if (serverRoles == ServerRoles.None)
            {
                server.Roles = isSet? ServerRoles.None : ServerRoles.Full;
            }
            else
            if (isSet)
            {
                server.Roles |= serverRoles;
            }
            else
            {
                server.Roles &= ~serverRoles;
            }

            return server.Roles != noServerRole;
        }

        /// <summary>
        /// Returns true only when the call succeeds and yields a non-default result. A successful
        /// call returning null, 0 or false gives false with exception left null; on a throw, the
        /// exception is returned and result is default.
        /// </summary>
        public static bool TryExecute<TResult>(int serverId, Func<AdminSession, TResult> func, out TResult result, out Exception exception)
        {
            try
            {
                result = Execute(serverId, func);
                exception = null;
                return !Equals(result, default(TResult));
            }
            catch (Exception exc)
            {
                exception = exc;
            }

            result = default(TResult);
            return false;
        }

        /// <summary>
        /// Runs a call that returns nothing on the server's connection, as the overload above.
        /// </summary>
        public static void Execute(int serverId, Action<AdminSession> action)
        {
            // The true returned here only satisfies the Func signature and is discarded.
            Execute(serverId, x =>
            {
                action(x);
                return true;
            });
        }
    }
}
