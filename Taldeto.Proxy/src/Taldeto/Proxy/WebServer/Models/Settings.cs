/*
 * Holds the proxy's editable settings as a plain data object: each property only reads or writes
 * its own backing field, and some carry Fadd validation attributes that declare inclusive bounds.
 * The bounds take effect only when a validator inspects those attributes; the setters store any
 * value they are given, so an out-of-range port stays in the object until validation runs.
 */
using System;
using Taldeto.Proxy.Configuration;
using Fadd.Conversions;
using Fadd.Validation;

namespace Taldeto.Proxy.WebServer.Models
{
    public class Settings
    {
        private Boolean useCache;
        private Int32 deleteCachedObjectHours;
        private Boolean authenticateUsers;
        private Int32 databaseCacheSizeInK;
        private Int32 fileCacheSizeInK;
        private Int32 loginTimeoutInMin;
        private Int32 webServerPort;
        private Int32 httpProxyPort;
        private Int32 httpsProxyPort;
        private Int32 maximumConnections;
        private Int32 numberOfMemoryCachedFiles;
        private Int32 hourOfTheDayToPerformUpdates;
        private Boolean allowByDefault;

        /// <summary>
        /// Leaves every field at its default of false or 0, so a fresh instance fails the port and
        /// connection bounds (0 is below 1) until those values are assigned, while
        /// HourOfTheDayToPerformUpdates at 0 already passes.
        /// </summary>
        public Settings()
        {
        }

        public Boolean UseCache
        {
            get { return this.useCache; }
            set { this.useCache = value; }
        }

        public Int32 DeleteCachedObjectHours
        {
            get { return this.deleteCachedObjectHours; }
            set { this.deleteCachedObjectHours = value; }
        }

        public Boolean AuthenticateUsers
        {
            get { return this.authenticateUsers; }
            set { this.authenticateUsers = value; }
        }

        public Int32 DatabaseCacheSizeInK
        {
            get { return this.databaseCacheSizeInK; }
            set { this.databaseCacheSizeInK = value; }
        }

        public Int32 FileCacheSizeInK
        {
            get { return this.fileCacheSizeInK; }
            set { this.fileCacheSizeInK = value; }
        }

        public Int32 LoginTimeoutInMin
        {
            get { return this.loginTimeoutInMin; }
            set { this.loginTimeoutInMin = value; }
        }

        /// <summary>
        /// 1 to 65535 inclusive spans every usable TCP port number, so 80 passes while 0 or 70000
        /// fails.
        /// </summary>
        [ValidateBetween(1, 65535)]
        public Int32 WebServerPort
        {
            get { return this.webServerPort; }
            set { this.webServerPort = value; }
        }

        [ValidateBetween(1, 65535)]
        public Int32 HttpProxyPort
        {
            get { return this.httpProxyPort; }
            set { this.httpProxyPort = value; }
        }

        [ValidateBetween(1, 65535)]
        public Int32 HttpsProxyPort
        {
            get { return this.httpsProxyPort; }
            set { this.httpsProxyPort = value; }
        }

        /// <summary>
        /// A value of 0 or any negative count fails the lower bound of 1, and anything above 250
        /// fails the upper one.
        /// </summary>
        [ValidateBetween(1, 250)]
        public Int32 MaximumConnections
        {
            get { return this.maximumConnections; }
            set { this.maximumConnections = value; }
        }

        /// <summary>
        /// No bounds are declared here, so zero or a negative count passes validation unchanged.
        /// </summary>
        public Int32 NumberOfMemoryCachedFiles
        {
            get { return this.numberOfMemoryCachedFiles; }
            set { this.numberOfMemoryCachedFiles = value; }
        }

        /// <summary>
        /// 0 through 23 covers the hours of a 24-hour clock, so 24 fails.
        /// </summary>
        [ValidateBetween(0, 23)]
        public Int32 HourOfTheDayToPerformUpdates
        {
            get { return this.hourOfTheDayToPerformUpdates; }
            set { this.hourOfTheDayToPerformUpdates = value; }
        }

        public Boolean AllowByDefault
        {
            get { return this.allowByDefault; }
            set { this.allowByDefault = value; }
        }

    }
}
