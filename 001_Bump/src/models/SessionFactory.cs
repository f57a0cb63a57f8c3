/*
 * Holds the one NHibernate session factory the repositories share, reached through the static
 * Current instance. The factory is built lazily: each GetSession overload first calls Initialize
 * when needed, so callers need not call it themselves. Initialize targets SQL Server Compact, with
 * the database file under the user's local application data folder, and maps Group and Profile.
 * Close shuts the factory and clears the flag, so the next GetSession builds a new one.
 */
using System;
using NHibernate;
using NHibernate.Cfg;
using Environment = System.Environment;
using Configuration = NHibernate.Cfg.Configuration;
using System.Data.Common;
using System.Configuration;
using System.Windows.Forms;

namespace Bump.models {
    public class SessionFactory {
        private bool _initialized;
        private ISessionFactory _factory;

        /// <summary>
        /// Created once when the type is first used; the private constructor keeps other code from
        /// creating more.
        /// </summary>
        private static SessionFactory _current = new SessionFactory();

        public bool IsInitialized {
            get { return _initialized; }
        }

        public static SessionFactory Current {
            get { return _current; }
        }

        private SessionFactory() {
        }

        public void Initialize() {
            Configuration cfg = new Configuration();

            cfg.SetProperty("connection.provider", "NHibernate.Connection.DriverConnectionProvider");
            cfg.SetProperty("connection.driver_class", "NHibernate.Driver.SqlServerCeDriver");
            cfg.SetProperty("dialect", "NHibernate.Dialect.MsSqlCeDialect");

            // Set the ConnectionString of the .sdf file.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Bump\\Data.sdf";
            cfg.SetProperty("connection.connection_string", "Data Source=" + path + ";");

            // Only Group and Profile are mapped, so only they can be loaded or saved through these
            // sessions.
            cfg.AddClass(typeof(Group));
            cfg.AddClass(typeof(Profile));
            _factory = cfg.BuildSessionFactory();

            _initialized = true;
        }

        public void Close() {
            // Calling Close before any initialization does nothing.
            if (_factory == null)
                return;

            _factory.Close();
            _initialized = false;
        }

        public ISession GetSession() {
            if (!_initialized)
                Initialize();
            return _factory.OpenSession();
        }

        public ISession GetSession(DbConnection connection) {
            if (!_initialized)
                Initialize();
            return _factory.OpenSession(connection);
        }

        public ISession GetSession(IInterceptor interceptor) {
            if (!_initialized)
                Initialize();
            return _factory.OpenSession(interceptor);
        }
    }
}
