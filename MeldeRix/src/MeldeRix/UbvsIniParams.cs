/*
 * Keeps the program's ini-style switches and tuning numbers as process-wide static properties,
 * each backed by a private static field with no locking or validation. Every property carries a
 * DefaultValueAttribute, and ToDefault walks all public properties by reflection, reads that
 * attribute and writes its value back through the setter. Until ToDefault runs, each field holds
 * the plain CLR default (false, 0 or null), not the value named in its attribute, so callers must
 * reset the flags before reading them. DescriptionAttribute text, present on some integer flags,
 * can be read with a separate private helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MeldeRix
{
    /// <summary>
    /// All state lives in static members, so every instance of this class, and every caller, shares
    /// one set of values; setting a flag anywhere changes it for the whole process.
    /// </summary>
    public class UbvsIniParams
    {
        /// <summary>
        /// A static bool starts as false, which here matches the attribute; for flags whose
        /// attribute says true, the field and attribute disagree until ToDefault runs.
        /// </summary>
        private static Boolean _showDebugUi;
        /// <summary>
        /// The attribute is only metadata: nothing applies it when the field is created.
        /// GetDefaultValueFromAttribute reads it, and ToDefault writes it.
        /// </summary>
        [DefaultValue(false)]
        public static bool ShowDebugUi
        {
            get { return _showDebugUi; }
            set { _showDebugUi = value; }
        }


        private static Boolean _disableToolpathCache;
        [DefaultValue(false)]
        public static bool DisableToolpathCache
        {
            get { return _disableToolpathCache; }
            set { _disableToolpathCache = value; }
        }

        private static Boolean _dumpPickingImages;
        [DefaultValue(false)]
        public static bool DumpPickingImages
        {
            get { return _dumpPickingImages; }
            set { _dumpPickingImages = value; }
        }

        private static Boolean _disableVerification;
        [DefaultValue(false)]
        public static bool DisableVerification
        {
            get { return _disableVerification; }
            set { _disableVerification = value; }
        }

        private static Boolean _disableBackplot;
        [DefaultValue(false)]
        public static bool DisableBackplot
        {
            get { return _disableBackplot; }
            set { _disableBackplot = value; }
        }

        private static Boolean _disableZENNOMEXSim;
        [DefaultValue(false)]
        public static bool DisableZENNOMEXSim
        {
            get { return _disableZENNOMEXSim; }
            set { _disableZENNOMEXSim = value; }
        }

        private static Boolean _enableTeleportMovesZENNOMEXSim;
        [DefaultValue(false)]
        public static bool EnableTeleportMovesZENNOMEXSim
        {
            get { return _enableTeleportMovesZENNOMEXSim; }
            set { _enableTeleportMovesZENNOMEXSim = value; }
        }

        private static Boolean _disableRendering;
        [DefaultValue(false)]
        public static bool DisableRendering
        {
            get { return _disableRendering; }
            set { _disableRendering = value; }
        }

        private static Boolean _disableDrawAndRenderForCutsim;
        [DefaultValue(false)]
        public static bool DisableDrawAndRenderForCutsim
        {
            get { return _disableDrawAndRenderForCutsim; }
            set { _disableDrawAndRenderForCutsim = value; }
        }

        /// <summary>
        /// Before ToDefault this getter returns false, although the attribute says true, so code
        /// that reads it early sees this sync switched off.
        /// </summary>
        private static Boolean _enableSyncViewFromWelrivik;
        [DefaultValue(true)]
        public static bool EnableSyncViewFromWelrivik
        {
            get { return _enableSyncViewFromWelrivik; }
            set { _enableSyncViewFromWelrivik = value; }
        }

        /// <summary>
        /// Same as the flag above: the attribute default true only takes effect through ToDefault.
        /// </summary>
        private static Boolean _enableSyncViewToWelrivik;
        [DefaultValue(true)]
        public static bool EnableSyncViewToWelrivik
        {
            get { return _enableSyncViewToWelrivik; }
            set { _enableSyncViewToWelrivik = value; }
        }


        private static Int32 _forceDataModel;
        /// <summary>
        /// 0=AutoSelection, 1=3-Axis, 2=5-Axis
        /// </summary>
        [DefaultValue(0)]
        [Description("0=AutoSelection, 1=3-Axis, 2=5-Axis")]
        public static Int32 ForceDataModel
        {
            // The setter accepts any integer, so values outside 0, 1 and 2, such as 3 or -1, are
            // stored unchanged; nothing here maps them to a mode.
            get { return _forceDataModel; }
            set { _forceDataModel = value; }
        }


        private static Boolean _abstractRendererWireframeEnabled;
        [DefaultValue(false)]
        public static bool AbstractRendererWireframeEnabled
        {
            get { return _abstractRendererWireframeEnabled; }
            set { _abstractRendererWireframeEnabled = value; }
        }

        private static Boolean _abstractRendererDisplayIntermediateTriangulationEnabled;
        [DefaultValue(false)]
        public static bool AbstractRendererDisplayIntermediateTriangulationEnabled
        {
            get { return _abstractRendererDisplayIntermediateTriangulationEnabled; }
            set { _abstractRendererDisplayIntermediateTriangulationEnabled = value; }
        }

        /// <summary>
        /// Defaults to true through ToDefault; before that call the field reads false.
        /// </summary>
        private static Boolean _paralellizeMultiVerifier;
        [DefaultValue(true)]
        public static bool ParalellizeMultiVerifier
        {
            get { return _paralellizeMultiVerifier; }
            set { _paralellizeMultiVerifier = value; }
        }

        // Mantis #8235: IPW-initial-draw flat shading is expensive - enable backgorund drawing per default

        private static Boolean _qualityDrawBackgroundEnabled;
        /// <summary>
        /// Defaults to true through ToDefault; the field alone starts as false.
        /// </summary>
        [DefaultValue(true)]
        public static bool QualityDrawBackgroundEnabled
        {
            get { return _qualityDrawBackgroundEnabled; }
            set { _qualityDrawBackgroundEnabled = value; }
        }

        private static Boolean _qualityDrawOnZoomEnabled;
        /// <summary>
        /// Like the flag above, true only after ToDefault has been called.
        /// </summary>
        [DefaultValue(true)]
        public static bool QualityDrawOnZoomEnabled
        {
            get { return _qualityDrawOnZoomEnabled; }
            set { _qualityDrawOnZoomEnabled = value; }
        }


        private static Boolean _showAQProgressBarsForDebugging;
        [DefaultValue(false)]
        public static bool ShowAQProgressBarsForDebugging
        {
            get { return _showAQProgressBarsForDebugging; }
            set { _showAQProgressBarsForDebugging = value; }
        }

        // Mantis 11747: Triggered rapid feed workaround
        private static Int32 _mSimBetweenMovesChecking;
        /// <summary>
        /// 0=Disabled, 1=Enabled, -1=Ignore ini flag
        /// </summary>
        [DefaultValue(-1)]
        [Description("0=Disabled, 1=Enabled, -1=Ignore ini flag")]
        public static Int32 MSimBetweenMovesChecking
        {
            // Before ToDefault the field holds 0, which the description calls Disabled, not the -1
            // default; after ToDefault it reads -1.
            get { return _mSimBetweenMovesChecking; }
            set { _mSimBetweenMovesChecking = value; }
        }

        // Mantis 11502: Enhanced single step execution
        private static Int32 _autoFlushPercent;
        /// <summary>
        /// 0=Single step simulation
        /// </summary>
        [DefaultValue(1)]
        [Description("0=Single step simulation")]
        public static Int32 AutoFlushPercent
        {
            // Before ToDefault the field holds 0, which the description calls single step
            // simulation; ToDefault sets it to 1. The setter stores any integer, including
            // negative ones.
            get { return _autoFlushPercent; }
            set { _autoFlushPercent = value; }
        }

        // Mantis #14039: Retain the OpenGL version of the CNCSIM by storing it in the ini
        private static string _openGlVersion;
        /// <summary>
        /// Unlike the value-type flags, this string field starts as null; only ToDefault assigns
        /// the attribute's string to it, so readers may see null before the reset.
        /// </summary>
        [DefaultValue("")]
        public static string OpenGlVersion
        {
            get { return _openGlVersion; }
            set { _openGlVersion = value; }
        }

        private static Boolean _lowGraphicMemoryMode;
        /// <summary>
        /// Defaults to true once ToDefault runs; false until then.
        /// </summary>
        [DefaultValue(true)]
        public static bool LowGraphicMemoryMode
        {
            get { return _lowGraphicMemoryMode; }
            set { _lowGraphicMemoryMode = value; }
        }

        private static Boolean _sortTransparentItems;
        /// <summary>
        /// Defaults to true once ToDefault runs; false until then.
        /// </summary>
        [DefaultValue(true)]
        public static bool SortTransparentItems
        {
            get { return _sortTransparentItems; }
            set { _sortTransparentItems = value; }
        }

        //Disables loading of 3DConnexion Drivers for Cncsim and 3DFavoriteViewer

        private static Boolean _disableSpaceMouse;
        [DefaultValue(false)]
        public static bool DisableSpaceMouse
        {
            get { return _disableSpaceMouse; }
            set { _disableSpaceMouse = value; }
        }

        //Enables ZennomexSim to use 2-sided lighting of OpenGL

        private static Boolean _useOpenGlTwoSidedLighting;
        [DefaultValue(false)]
        public static bool UseOpenGlTwoSidedLighting
        {
            get { return _useOpenGlTwoSidedLighting; }
            set { _useOpenGlTwoSidedLighting = value; }
        }

        //Enables Debug Window

        private static Boolean _logDebugWin;
        [DefaultValue(false)]
        public static bool LogDebugWin
        {
            get { return _logDebugWin; }
            set { _logDebugWin = value; }
        }

        private static Boolean _useMeshIndizes;
        /// <summary>
        /// Defaults to true once ToDefault runs; false until then.
        /// </summary>
        [DefaultValue(true)]
        public static bool UseMeshIndizes
        {
            get { return _useMeshIndizes; }
            set { _useMeshIndizes = value; }
        }

        private static Boolean _useOneVbo;
        /// <summary>
        /// Defaults to true once ToDefault runs; false until then.
        /// </summary>
        [DefaultValue(true)]
        public static bool UseOneVbo
        {
            get { return _useOneVbo; }
            set { _useOneVbo = value; }
        }

        private static Boolean _oglAutoInvalidate;
        [DefaultValue(false)]
        public static bool OglAutoInvalidate
        {
            get { return _oglAutoInvalidate; }
            set { _oglAutoInvalidate = value; }
        }

        private static Boolean _oglShowFPS;
        [DefaultValue(false)]
        public static bool OglShowFPS
        {
            get { return _oglShowFPS; }
            set { _oglShowFPS = value; }
        }

        /* Disable Antialiasing for openGl compatibility issues */
        private static Boolean _oglDisableAntiAliasing;
        [DefaultValue(false)]
        public static bool OglDisableAntiAliasing
        {
            get { return _oglDisableAntiAliasing; }
            set { _oglDisableAntiAliasing = value; }
        }

        private static Boolean _drawInPickingMode;
        [DefaultValue(false)]
        public static bool DrawInPickingMode
        {
            get { return _drawInPickingMode; }
            set { _drawInPickingMode = value; }
        }

        private static Boolean _hideWinFormsHost;
        [DefaultValue(false)]
        public static bool HideWinFormsHost
        {
            get { return _hideWinFormsHost; }
            set { _hideWinFormsHost = value; }
        }

        /* Mantis #9418 Simulate tool with holes */
        private static Boolean _simulateHolesInTool;
        [DefaultValue(false)]
        public static bool SimulateHolesInTool
        {
            get { return _simulateHolesInTool; }
            set { _simulateHolesInTool = value; }
        }

        /* Mantis #9884 Automatically switch stock based on spindle mode */
        private static Boolean _stockSpindleModeAutoSelect;
        [DefaultValue(false)]
        public static bool StockSpindleModeAutoSelect
        {
            get { return _stockSpindleModeAutoSelect; }
            set { _stockSpindleModeAutoSelect = value; }
        }

        /* Mantis #9921: Option for ZENNOMEXSim to close the app domain after simulation is complete, doesn't free as much memory as restarting the app */
        private static Boolean _unloadAppDomain;
        [DefaultValue(false)]
        public static bool UnloadAppDomain
        {
            get { return _unloadAppDomain; }
            set { _unloadAppDomain = value; }
        }

        /* Show warning for incorrect collision tolerance */
        private static Boolean _showCollTolWarning;
        /// <summary>
        /// Defaults to true once ToDefault runs; false until then.
        /// </summary>
        [DefaultValue(true)]
        public static bool ShowCollTolWarning
        {
            get { return _showCollTolWarning; }
            set { _showCollTolWarning = value; }
        }

        /* Creates debug images for the input code */
        private static Boolean _buildDebugPresentations;
        [DefaultValue(false)]
        public static bool BuildDebugPresentations
        {
            get { return _buildDebugPresentations; }
            set { _buildDebugPresentations = value; }
        }

        /* Mantis #8804: Create stock with higher precision by factor. 2 means the stock strip box size will be half as large. */
        private static Int32 _stockPrecisionFactor;
        /// <summary>
        /// The field is 0 until ToDefault sets it to 1; the setter does not reject 0 or negative
        /// factors.
        /// </summary>
        [DefaultValue(1)]
        public static Int32 StockPrecisionFactor
        {
            get { return _stockPrecisionFactor; }
            set { _stockPrecisionFactor = value; }
        }

        /* Mantis #11638: Increase playback speed on high playback speed. Limit to 30fps. Works only when playing */
        private static Int32 _maxSpeedTriangulationRate;
        /// <summary>
        /// Paired with MinSpeedTriangulationRate, but nothing here enforces any order between the
        /// two; each setter stores its value independently.
        /// </summary>
        [DefaultValue(1)]
        public static Int32 MaxSpeedTriangulationRate
        {
            get { return _maxSpeedTriangulationRate; }
            set { _maxSpeedTriangulationRate = value; }
        }

        /* Mantis #11638: Increase playback speed on high playback speed */
        private static Int32 _minSpeedTriangulationRate;
        /// <summary>
        /// Default 20 after ToDefault; 0 before it, like every int field here.
        /// </summary>
        [DefaultValue(20)]
        public static Int32 MinSpeedTriangulationRate
        {
            get { return _minSpeedTriangulationRate; }
            set { _minSpeedTriangulationRate = value; }
        }

        /* Mantis #11638: Increase playback speed on high playback speed */
        private static Int32 _maxSpeedMovesPerSecond;
        /// <summary>
        /// Paired with MinSpeedMovesPerSecond; the setters leave any check of their relation to the
        /// code that reads them.
        /// </summary>
        [DefaultValue(6000)]
        public static Int32 MaxSpeedMovesPerSecond
        {
            get { return _maxSpeedMovesPerSecond; }
            set { _maxSpeedMovesPerSecond = value; }
        }

        /* Mantis #11638: Increase playback speed on high playback speed */
        private static Int32 _minSpeedMovesPerSecond;
        /// <summary>
        /// Default 5 after ToDefault; no bound is applied by the setter.
        /// </summary>
        [DefaultValue(5)]
        public static Int32 MinSpeedMovesPerSecond
        {
            get { return _minSpeedMovesPerSecond; }
            set { _minSpeedMovesPerSecond = value; }
        }

        /* Mantis #14942: JobSetup feature */
        private static Boolean _jobSetupEnabled;
        [DefaultValue(false)]
        public static bool JobSetupEnabled
        {
            get { return _jobSetupEnabled; }
            set { _jobSetupEnabled = value; }
        }


        /* Shader Stock System */
        private static Boolean _shaderQIEnabled;
        [DefaultValue(false)]
        public static bool ShaderQIEnabled
        {
            get { return _shaderQIEnabled; }
            set { _shaderQIEnabled = value; }
        }

        private static Boolean _shaderQI_IC_Enabled;
        [DefaultValue(false)]
        public static bool ShaderQI_IC_Enabled
        {
            get { return _shaderQI_IC_Enabled; }
            set { _shaderQI_IC_Enabled = value; }
        }

        private static Boolean _shaderQI_IC_FastRender;
        [DefaultValue(false)]
        public static bool ShaderQI_IC_FastRender
        {
            get { return _shaderQI_IC_FastRender; }
            set { _shaderQI_IC_FastRender = value; }
        }


        // Enable/Disable shortest way option for C axis. No coding behind, zennomex has to implement it.
        private static Boolean _disableShortestWayCAxis;
        [DefaultValue(false)]
        public static bool DisableShortestWayCAxis
        {
            get { return _disableShortestWayCAxis; }
            set { _disableShortestWayCAxis = value; }
        }
        private static Int32 _timeBasedFPS;
        /// <summary>
        /// Default 60 after ToDefault; before that the getter returns 0, and the setter accepts 0
        /// or negative rates as well.
        /// </summary>
        [DefaultValue(60)]
        public static Int32 TimeBasedFPS
        {
            get { return _timeBasedFPS; }
            set { _timeBasedFPS = value; }
        }



        /// <summary>
        /// Sets all properties to default values.
        /// </summary>
        public static void ToDefault()
        {
            // Every public property returned by GetIniFlags is reset, so adding a property to this
            // class adds it to the reset without further code, as long as it has a
            // DefaultValueAttribute and is static.
            foreach (var info in GetIniFlags())
            {
                // Throws InvalidOperationException when a property has no DefaultValueAttribute;
                // properties visited before it have already been reset and stay so, because the
                // loop has no rollback.
                var defaultValue = GetDefaultValueFromAttribute(info);
                // The null target works because each property is static; the boxed attribute value
                // must be assignable to the property type, e.g. DefaultValue(0) gives a boxed int
                // for the Int32 ForceDataModel.
                info.SetValue(null, defaultValue, null);
            }
        }

        /// <summary>
        /// GetProperties without binding flags returns public instance and public static
        /// properties, in no guaranteed order. All public properties here are static; a public
        /// instance property would also be returned, and SetValue with a null target would then
        /// throw.
        /// </summary>
        private static IEnumerable<System.Reflection.PropertyInfo> GetIniFlags()
        {
            // Uses the fixed type rather than GetType, so the static members of this class are
            // found without needing an instance.
            var currentType = typeof(UbvsIniParams);
            // Private fields and any non-public properties are not included, so only the public
            // flags are reset.
            var infos = currentType.GetProperties();
            return infos;
        }

        private static object GetDefaultValueFromAttribute(System.Reflection.PropertyInfo anInfo)
        {
            // The false argument skips inherited attributes; the attributes checked are the ones
            // declared on the property itself.
            var attributes = anInfo.GetCustomAttributes(false);
            // Walks the attribute list in the order returned and stops at the first match.
            foreach (var attribute in attributes)
            {
                // DefaultValueAttribute allows a single use per member, so at most one match is
                // possible here.
                if (attribute is DefaultValueAttribute)
                {
                    var defaultValueAttribute = attribute as DefaultValueAttribute;
                    // Value is returned as stored in the attribute, boxed; a DefaultValue("")
                    // gives a string, a DefaultValue(true) a boxed bool, with no conversion to the
                    // property type.
                    var value = defaultValueAttribute.Value;
                    return value;
                }
            }
            // The message names the property so the missing attribute can be found; ToDefault lets
            // this exception pass to its caller.
            throw new System.InvalidOperationException("Ini-flag " + anInfo.Name + " has no default value");
        }

        /// <summary>
        /// Same lookup as GetDefaultValueFromAttribute but for DescriptionAttribute. In this class
        /// only ForceDataModel, MSimBetweenMovesChecking and AutoFlushPercent carry one, so every
        /// other flag yields null.
        /// </summary>
        private static string GetDescriptionStringFromAttribute(System.Reflection.PropertyInfo anInfo)
        {
            // Inherited attributes are skipped here too, matching the default-value lookup.
            var attributes = anInfo.GetCustomAttributes(false);
            foreach (var attribute in attributes)
            {
                if (attribute is DescriptionAttribute)
                {
                    var descriptionAttribute = attribute as DescriptionAttribute;
                    // Description is the text given in the attribute, such as the mode list on
                    // ForceDataModel.
                    var value = descriptionAttribute.Description;
                    return value;
                }
            }
            // Unlike the default-value lookup, a missing attribute is not an error here: callers
            // get null and must handle it.
            return null;
        }

    }
}
