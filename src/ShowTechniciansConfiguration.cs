/*
 * Holds, for each area in TechniciansArea, whether technician lists there use the default or the
 * full coverage. The values are read from the ShowTechnicians subsection of the component's stored
 * configuration. Nothing is written back, and CheckArea answers lookups from the in-memory map.
 */
using System.Collections.Generic;
using BrariVan.Core.Configuration;

namespace BrariVan.Business.Administration
{
    public class ShowTechniciansConfiguration : ConfigurationDataHandler
    {
        #region Constants

        private const string ShowTechniciansSectionName = "ShowTechnicians";
        #endregion

        #region Public Enums

        /// <summary>
        /// Parsed case-insensitively from parameter values, so "all" and "ALL" both select All.
        /// </summary>
        public enum TechniciansAreaCoverage
        {
            Default,
            All
        }

        public enum TechniciansArea
        {
            SkillRoutingPolicyTechnicians,
            ScheduledWorkOrderTechnicians,
            EmailMonitorPolicyTechnicians,
            EscalationTechnicians,
            SystemHealthWorkOrderTechnicians,
            TrackedItemInstalledByTechnicians,
            CourseInstructors,
            WorkOrderTechnicians
        }
        #endregion

        #region Private Members

        ConfigurationSection _showTechniciansConfiguration;

        readonly Dictionary<TechniciansArea, TechniciansAreaCoverage> _areaToCoverageMapping = new Dictionary<TechniciansArea, TechniciansAreaCoverage>();

        #endregion

        #region Constructors

        /// <summary>
        /// Reads each area's coverage from the stored configuration.
        /// </summary>
        public ShowTechniciansConfiguration() : base(typeof (Administration).Namespace)
        {
            ReadAreaCoverages();
        }

        private void ReadAreaCoverages()
        {
            
            // Seeding every enum member first means CheckArea never hits a missing key for a
            // defined area. Areas absent from configuration stay Default.
            foreach (TechniciansArea techniciansArea in System.Enum.GetValues(typeof(TechniciansArea)))
            {
                _areaToCoverageMapping[techniciansArea] = TechniciansAreaCoverage.Default;
            }

            _showTechniciansConfiguration = ComponentRootSection.GetSubsection(ShowTechniciansSectionName);

            TechniciansArea area;
            
            if (_showTechniciansConfiguration != null)
            {
                // Each parameter named after an area (in any letter case) with a value of Default
                // or All overrides that area; unknown names or values are skipped. A parameter
                // whose name matches an area must be a string parameter, or the cast throws.
                foreach (ConfigurationParameter parameter in _showTechniciansConfiguration.GetParameters().Values)
                {
                    if (System.Enum.TryParse(parameter.Name, true, out area))
                    {
                        var stringCoverageValue = ((StringConfigurationParameter)parameter).Value;
                        TechniciansAreaCoverage coverage;
                        if (System.Enum.TryParse(stringCoverageValue, true, out coverage))
                        {
                            _areaToCoverageMapping[area] = coverage;
                        }
                    }
                }
            }

        }

        #endregion

        #region Public methods

        public bool CheckArea(TechniciansArea area, TechniciansAreaCoverage areaCoverage)
        {
            // Works for every defined area because of the seeding; an integer cast to
            // TechniciansArea outside the enum would throw KeyNotFoundException.
            return _areaToCoverageMapping[area] == areaCoverage;
        }

        #endregion

        #region ConfigurationDataHandler implementation

        /// <summary>
        /// Empty, so saving persists nothing from this handler.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
        }

        /// <summary>
        /// Builds a fresh instance and resets its base configuration to defaults. It then reads the
        /// map again so the map reflects the restored values rather than those loaded in its
        /// constructor.
        /// </summary>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            var showTechniciansConfiguration = new ShowTechniciansConfiguration();
            showTechniciansConfiguration.RestoreDefaultValues();
            showTechniciansConfiguration.ReadAreaCoverages();
            return showTechniciansConfiguration;
        }
        #endregion
    }
}
