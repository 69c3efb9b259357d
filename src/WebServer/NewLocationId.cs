using Implementations;
using static Implementations.ServiceLayer;

namespace WebServer
{
    /// <summary>
    /// <para>The class used to describe what a new locationId should
    /// look like in it's JSON configuration form, as posted by the configurator page.</para>
    ///
    /// <pre>{
    ///     "TestMode": false,
    ///     "LocationId": "7-7777777-7",
    ///     "CloudEnvironment": 0
    ///     }
    /// </pre>
    ///
    /// <para>A missing or unknown cloud environment falls back to prod.</para>
    ///
    /// </summary>
    public class NewLocationId
    {
        public bool TestMode { get; set; }
        public string LocationId { get; set; }
        public Environments? CloudEnvironment { get; set; }
        public string CustomCloudInput { get; set; }
        public string CustomTSLInput { get; set; }
        public string CustomVTSInput { get; set; }

        public static explicit operator NewLocationId(NewLocationIdSimplified s)
        {
            return new NewLocationId
            {
                TestMode = s.TestMode,
                LocationId = s.LocationId,
                CloudEnvironment = Environments.Production
            };
        }
    }

    /// <summary>
    /// <para>A reduced version of <see cref="WebServer.NewLocationId"/> that lacks the
    /// "CloudEnvironment" field. It is used as a fallback when the full form cannot be parsed,
    /// and can be explicitly cast into the former.</para>
    /// </summary>
    /// <seealso cref="WebServer.NewLocationId"/>
    public class NewLocationIdSimplified
    {
        public bool TestMode { get; set; }
        public string LocationId { get; set; }
    }
}
