/*
 * Runs features only after a license check passes, and turns a failed check into a warning for the
 * user. Each public CheckFor…License method forwards to a non-inlined twin, which calls
 * ExecutionServices.ExecuteMethod with an empty argument array and two identifier strings: the
 * first is written into that method alone, and the second is the same in every method.
 * LaunchProtectedTool, LaunchProtectedToolFunction and IsSpLicenceValid each return early on a
 * null delegate, or else call VerifyStores and then invoke the delegate. If the delegate throws
 * NotLicensedException or LicenseProxyException, these methods show a warning message box instead
 * of letting the exception escape. The class declares no fields, so its methods share no state of
 * their own.
 */
using CybeVel.LoggingUtility.ExceptionHandlingForms;
using CybeVel.Revit.Extentions.Utilities;
using Sp.Agent;
using Sp.Agent.Execution;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace CybeVel.Licensing
{
    /// <summary>
    /// Static holder for every check and launch helper. Callers reach it only through static calls,
    /// so there is no instance to set up before use.
    /// </summary>
    public static class Licenses
    {
        /// <summary>
        /// Private, so only code inside this class can create or throw it. All three launch helpers
        /// catch it together with NotLicensedException and show the same warning for both.
        /// </summary>
        private class LicenseProxyException : Exception
        {
            public LicenseProxyException() { }
        }

        /// <summary>
        /// Public entry point for one feature. It adds no logic of its own, so calling it and
        /// calling the twin lead to the same ExecuteMethod call. Success shows only as a normal
        /// return: the method is void, and a failed check can only surface as an exception.
        /// </summary>
        public static void CheckForCncExporterLicense() => CheckForCncExporterLicenseWithoutProxy();

        /// <summary>
        /// NoInlining stops the JIT from merging this body into the public wrapper, so the twin
        /// stays a separate frame on the call stack. Keep the attribute on every twin when adding
        /// new checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCncExporterLicenseWithoutProxy()
        {
            // A fresh empty array is built on each call and passed as the argument list, because
            // the checked call takes no parameters. Nothing is cached between calls, so calling
            // the same check twice makes two ExecuteMethod calls.
            object[] x = new object[0];
            // The first string is this method's own identifier. The second string, the null first
            // argument and the two trailing nulls are identical in every twin in this class. The
            // strings are passed through unchanged and nothing here reads or builds them.
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "290136FCCD8E47998CEF0FAE172B3A45", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// The only route to this check from outside the class, because the twin below is private,
        /// unlike the other twins.
        /// </summary>
        public static void CheckForCncMetalExporterLicense() => CheckForCncMetalExporterLicenseWithoutProxy();
        
        /// <summary>
        /// Private where the other twins are public. Outside code must use
        /// CheckForCncMetalExporterLicense to run this check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckForCncMetalExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            // Same call shape as the other twins: only the first identifier string differs.
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "98D82744B94C4DB8B599EB32011D6626", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// Converts to Action because it is a parameterless void method, so it can be handed
        /// straight to LaunchProtectedTool or IsSpLicenceValid. It does not match Func&lt;bool&gt;,
        /// so LaunchProtectedToolFunction needs a lambda that calls it and then returns a bool.
        /// </summary>
        public static void CheckForHundeggerBvxExporterLicense() => CheckForHundeggerBvxExporterLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForHundeggerBvxExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "88DAC79324464001A637B8730DE42913", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// Exceptions from the check are not caught at this level. They reach whoever called the
        /// method, and only the launch helpers below turn the license exceptions into the warning
        /// dialog.
        /// </summary>
        public static void CheckForCutOpeningProLicense() => CheckForCutOpeningProLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCutOpeningProLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B63E5FA420D9417F9E56846F7C1EFAD9", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// Like the other wrappers, this one forwards with no arguments and no return value. Any
        /// result of the check shows only as an exception or as a normal return.
        /// </summary>
        public static void CheckForExcel2RLicense() => CheckForExcel2RLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForExcel2RLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "58FBAE1E341B4FA2908E0EAD3E6B2CA3", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForFabWindowLicense() => CheckForFabWindowLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFabWindowLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D28F7D66AD704EF59E976F0510E6FFC5", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartWindowLicense() => CheckForSmartWindowLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartWindowLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "04CD6BB0CAC24476BA803D7CEFCE2D61", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartAssembliesLicense() => CheckForSmartAssembliesLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartAssembliesLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FA4E78428B934C4EBFEB0D22667314B1", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartHelpLicense() => CheckForSmartHelpLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartHelpLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "EEF1236F0A4D4898AE6FD618455BC968", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartBrowserLicense() => CheckForSmartBrowserLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1E6431E9292B4D7A9D8C4F1644B2715C", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }
		
        /// <summary>
        /// A caller that invokes this directly, outside a launch helper, skips VerifyStores. The
        /// ExecuteMethod call then runs without that preparatory step.
        /// </summary>
        public static void CheckForBimTreeLicense() => CheckForBimTreeLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBimTreeLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "DB0C5724E9AC492FB7375F0BA3AADEF7", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForFloorPanelLayoutLicense() => CheckForFloorPanelLayoutLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorPanelLayoutLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8E42F67E589C4956880947C7B957D855", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForPanelPackerLicense() => CheckForPanelPackerLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForPanelPackerLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F7E402469622462FA3B2CF581067D800", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForBeamReinforcementLicense() => CheckForBeamReinforcementLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBeamReinforcementLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8F0189A989F54858A733FA28D8603592", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForBuildingEnergyLicense() => CheckForBuildingEnergyLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBuildingEnergyLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9C0E8C9AD6704905B3FFD64E2D66F804", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWoodFramingCltLicense() => CheckForWoodFramingCltLicenseWithoutProxy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWoodFramingCltLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "292F72F292D5463EAC0A81B6082CE110", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }
        
        /// <summary>
        /// The blank lines after this wrapper change nothing. The pair has the same form as the
        /// pairs above.
        /// </summary>
        public static void CheckForColumnReinforcementLicense() => CheckForColumnReinforcementLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForColumnReinforcementLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3121BD1BAB4E412BA98FF22ECB32F448", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartDocumentationLicense() => CheckForSmartDocumentationLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDocumentationLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0EC9068AF10748EA9EE9E2D6366AF48D", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForDynamicLegendLicense() => CheckForDynamicLegendLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForDynamicLegendLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B518BE3798F84E1BBB124AB4FDDCC359", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForFloorLicense() => CheckForFloorLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "84F5CE66D66A4B01A3571CC2883C0B7C", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForInsertElementsLicense() => CheckForInsertElementsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForInsertElementsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E8652CCA4E1743C88026B827635B0D6B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRasManagerLicense() => CheckForRasManagerLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRasManagerLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F649700DF04A4259A2889ED5D30A9CC8", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRoofLicense() => CheckForRoofLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FD08A4DE91CA4F7CBBC44551A0270105", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartConnectionsLicense() => CheckForSmartConnectionsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartConnectionsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F47C32FE11394198A0BD4538A40A970D", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartDiffusersLicense() => CheckForSmartDiffusersLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDiffusersLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2ECDE9AFE14B410AA85686CDBBB72860", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartDimensionsLicense() => CheckForSmartDimensionsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDimensionsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "EFA4F72A63184F5BB1455B7FD75FD527", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartFloorsLicense() => CheckForSmartFloorsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartFloorsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3A4E3CCF4C324F93B3A79B38BCA435E9", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartHangersLicense() => CheckForSmartHangersLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartHangersLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "534311E07162427FBFC8A4D5A30545AC", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartSelectLicense() => CheckForSmartSelectLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSelectLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "15A322A5E5CA45A9AAFC900C9AAA723A", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartSheetsLicense() => CheckForSmartSheetsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSheetsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9390CDDD431749798CEA2C10F9EE5C83", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartSprinklersLicense() => CheckForSmartSprinklersLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSprinklersLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "ADD5B6CDC7F44C5CBE684E74A168EDAA", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartViewsLicense() => CheckForSmartViewsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartViewsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A571C573C7124B2BA065CE02BB82EEB1", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartWallsLicense() => CheckForSmartWallsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartWallsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F7AAC89F66324CE6B93D72A20AC99214", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSortCopeLicense() => CheckForSortCopeLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSortCopeLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0E173F00579049369841C69E5ED9E1BE", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSortMarkLicense() => CheckForSortMarkLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSortMarkLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3C28EB850A3547A4859C2ECC5928F87F", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForUValueLicense() => CheckForUValueLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForUValueLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "13F6A2412D9141AA9454C58C949CB259", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallLicense() => CheckForWallLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "008CA98A798745928DE95A7671BCDA63", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallReinforcementLicense() => CheckForWallReinforcementLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallReinforcementLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "DB5C141738244BBDAA62389720C467E2", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRoofPanelLayoutLicense() => CheckForRoofPanelLayoutLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofPanelLayoutLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "DA31E20E050A41418904BBD49D3FA69B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRHeatingLicense() => CheckForRHeatingLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRHeatingLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CDFCD620EC1647CD825385AEDE266540", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// To add a feature, copy a pair like this one: a public forwarding method, plus a
        /// NoInlining twin that changes only the first identifier string.
        /// </summary>
        public static void CheckForHundeggerBvx2PanelingExporterLicense() => CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1869C040C82642CAB102622D6E0252C9", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRandekExporterLicense() => CheckForRandekExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRandekExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2704F222EEC14E94BAED44590980DDB3", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWeinmannBtlxExporterLicense() => CheckForWeinmannBtlxExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlxExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3CBF96148EC243FE81ECBC7487F724F1", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWeinmannBtlExporterLicense() => CheckForWeinmannBtlExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6D619FBDCB094BE9A7E036CF3224A82D", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWeinmannBtlCltExporterLicense() => CheckForWeinmannBtlCltExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlCltExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "18F7A4BA0D894316813EC4BF583872E6", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWeinmannWupExporterLicense() => CheckForWeinmannWupExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannWupExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "34AEB143E0F345859A8CC0F628D8232A", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWeinmannWupMetalExporterLicense() => CheckForWeinmannWupMetalExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannWupMetalExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9708D900441847EBBC8644DC9D96E4FB", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRandekCdt4ExporterLicense() => CheckForRandekCdt4ExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRandekCdt4ExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8F9D72B68B7347768AD57C215409BE1A", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForEasyframeExporterLicense() => CheckForEasyframeExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForEasyframeExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8AFECC9B29BB42BCB66668E10593779F", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForEasyframeEzxExporterLicense() => CheckForEasyframeEzxExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForEasyframeEzxExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9A6B3D77AD1B41E39F21648A265E4FCA", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSpidaSsfExporterLicense() => CheckForSpidaSsfExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSpidaSsfExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7F803FEA10F147379D323855EAA417CC", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForIn4HornetSawLicense() => CheckForIn4HornetSawLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForIn4HornetSawLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "856D6CB41E2C4BEDA7E3ECB34F33BE13", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForMitekEhxExporterLicense() => CheckForMitekEhxExporterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForMitekEhxExporterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0FE6917F33694AD09515DD203EC47986", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }




        /// <summary>
        /// Same forwarding pattern. The empty lines above separate no other members.
        /// </summary>
        public static void CheckForPostBeamFramingLicense() => CheckForPostBeamFramingLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForPostBeamFramingLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "44A9407DB0C74D78ABB34CAA60EE4EBD", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// The names in this class are separate entry points, and nothing in the class links one
        /// check to another. For example, running this check never runs
        /// CheckForCutOpeningProLicense as well.
        /// </summary>
        public static void CheckForCutOpeningFreeLicense() => CheckForCutOpeningFreeLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCutOpeningFreeLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "743A2AD744974A0C836D9358F014417B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }
        /// <summary>
        /// Same pattern; the blank line before the closing brace of its twin has no effect.
        /// </summary>
        public static void CheckForFloorMLicense() => CheckForFloorMLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorMLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2493B932CF00452C811C66AB317F8E9B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);

        }

        public static void CheckForFloorCLicense() => CheckForFloorCLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorCLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "AF30BF1C2C2C4B0EB8F88333079B4437", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForFloorLtLicense() => CheckForFloorLtLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorLtLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FBC0ADF4EAEF4EF9A18B3D557259B35E", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForFloorSipLicense() => CheckForFloorSipLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorSipLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BEE9E267F41B4B608402F3E3753693B5", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRoofMLicense() => CheckForRoofMLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofMLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E014FE68B9C244498CF99BA9082EEC1F", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRoofMSandwichPanelsLicense() => CheckForRoofMSandwichPanelsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofMSandwichPanelsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "585BFA6D233C47A8B5F116FB71AE3F6E", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRoofSipLicense() => CheckForRoofSipLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofSipLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4D5CA60714034B589B7ADEE94799EE14", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// Each named variant has its own pair and identifier string. A tool that accepts several
        /// variants has to call each relevant check itself, because this class has no method that
        /// tries more than one.
        /// </summary>
        public static void CheckForSmartBrowserFreeLicense() => CheckForSmartBrowserFreeLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserFreeLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "34FCBA4D2B0F41B2B74428D3E8EE920B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartBrowserPowerLicense() => CheckForSmartBrowserPowerLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserPowerLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7CC1818D043E4E148AF0170F722135F1", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartBrowserProLicense() => CheckForSmartBrowserProLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserProLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "66552184FC844EF0AC3B89A5666EC61C", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartBrowserSimpleLicense() => CheckForSmartBrowserSimpleLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserSimpleLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5A8296653370436789CEFD8AB68139B3", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForLibraryManagerLicense() => CheckForLibraryManagerLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForLibraryManagerLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "693477A6C0434CD6859F8A36CCED870B", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForMepHangersNewLicense() => CheckForMepHangersNewLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForMepHangersNewLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CAE89B759D9C45589227F9C5286DFBA3", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartviewsSipLicense() => CheckForSmartviewsSipLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartviewsSipLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4708F3BE66254235BF65E592AAAA118D", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallMLicense() => CheckForWallMLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "07D1E9C1510448FC8F8B66552B7AB891", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallLtLicense() => CheckForWallLtLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallLtLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0594BC1DE690481D909D5D7EA86571C8", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallMRockzeroLicense() => CheckForWallMRockzeroLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMRockzeroLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A280A41A40B84C25A7FB4203D3DBA58F", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallMSandwichPanelsLicense() => CheckForWallMSandwichPanelsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMSandwichPanelsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2B9509C00C40437B9AB080D4B636D546", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallSipLicense() => CheckForWallSipLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallSipLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "55439A3E1292488992599B6A8E941E9A", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallOakLicense() => CheckForWallOakLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallOakLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "72CD3F293CF041DD86A48A5F560DD8E9", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallMCurtainWallsLicense() => CheckForWallMCurtainWallsLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMCurtainWallsLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3E2F37E2153248E9ABA2AE9A575AFF9F", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForWallMVentilatedLicense() => CheckForWallMVentilatedLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMVentilatedLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "858354D5F78C4FD1B5769332FBA1DBC0", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForTrussRtLicense() => CheckForTrussRtLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussRtLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D33AA68F52E64F0D9749C4BCBCD19ADA", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForTrussMLicense() => CheckForTrussMLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussMLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CB3807EEEE5E4652AFF9B50CE97BFF60", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForTrussLtLicense() => CheckForTrussLtLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussLtLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8BE0DB5FAD4A40EE8561255B8F22E604", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRafterLicense() => CheckForRafterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRafterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E9AD39A6DD5345B7AAAC7F40043CFD4D", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForRafterMLicense() => CheckForRafterMLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRafterMLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "13D38B532E8C4C369F5673659A5A810C", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// The second identifier here is the same as in every other twin. Changing it therefore
        /// means editing each twin in the class.
        /// </summary>
        public static void CheckForSmartCodeLicense() => CheckForSmartCodeLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartCodeLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8DAF612371B94FF49965D9D612417EED", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartCoordinatesLicense() => CheckForSmartCoordinatesLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartCoordinatesLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6B73909F50194457959704A8138718D2", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartFilterLicense() => CheckForSmartFilterLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartFilterLicenseWithoutProxy()
        {
            object[] x = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "52D9024CF3D0438F96073EF0BE98AC89", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        public static void CheckForSmartReviewLicense() => CheckForSmartReviewLicenseWithoutProxy();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartReviewLicenseWithoutProxy()
        {
            object[] x = new object[0];
            // Last check pair. The launch helpers below accept any of these checks as their
            // delegate, not only this one.
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "AE946B460CB948F38547AFA8F42CAA74", "D4742DF015672C653111AE2BBB9A81F2", x, null, null);
        }

        /// <summary>
        /// Runs startMethod and absorbs every exception it throws, so the caller never sees a
        /// failure. A license exception shows the warning box, and any other exception goes to
        /// ExceptionHandler.Show.
        /// </summary>
        public static void LaunchProtectedTool(Action startMethod)
        {
            try
            {
                // A null delegate returns at once: no store verification, no message and no error.
                if (startMethod == null) { return; }
                // Runs before the delegate, so the agent's stores are prepared before any check in
                // startMethod runs. Failures inside VerifyStores are swallowed there, so this step
                // never stops the launch.
                VerifyStores();
                // startMethod usually holds a check and then the tool's work. If the check throws,
                // the work after it in the delegate never runs.
                startMethod.Invoke();
            }
            catch (Exception ex) when (ex is NotLicensedException || ex is LicenseProxyException)
            {
                // The text is fixed and names no feature, because this method cannot tell which
                // check inside the delegate failed.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Warning, true, false);
            }
            catch (Exception ex)
            {
                // Covers every other exception, including ones the tool's own work throws after
                // its check has passed. The method then returns normally to its caller.
                ExceptionHandler.Show(ex);
            }
        }

        /// <summary>
        /// Same flow as LaunchProtectedTool, but it also reports the outcome as a bool.
        /// </summary>
        public static bool LaunchProtectedToolFunction(Func<bool> startMethod)
        {
            try
            {
                // Null gives false without calling VerifyStores or showing any message.
                if (startMethod == null) return false;
                VerifyStores();
                // The bool returned by startMethod is not stored. The result below depends only on
                // whether the call threw.
                startMethod.Invoke();
                // Reached only when startMethod returned without throwing. For example, a delegate
                // that runs a check and then returns false still produces true here.
                return true;
            }
            catch (Exception ex) when (ex is NotLicensedException || ex is LicenseProxyException)
            {
                // After the warning, control falls through to the final return false.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Warning, true, false);
            }
            catch (Exception ex)
            {
                // Any other exception is passed to ExceptionHandler.Show and also ends in false.
                ExceptionHandler.Show(ex);
            }
            // Shared exit for both catch paths.
            return false;
        }

        /// <summary>
        /// Reports whether checkLicence completes. Unlike the two launch helpers, it has no
        /// catch-all: any exception other than the two license exceptions propagates to the caller.
        /// </summary>
        public static bool IsSpLicenceValid(Action checkLicence)
        {
            try
            {
                // Null gives false silently, without a message box.
                if (checkLicence == null) return false;
                VerifyStores();
                // For example, passing CheckForRoofLicense returns true if that check returns
                // normally. If it throws NotLicensedException, the method returns false after
                // showing the warning.
                checkLicence.Invoke();
                return true;
            }
            catch (Exception ex) when (ex is NotLicensedException || ex is LicenseProxyException)
            {
                // The warning appears even though a bool is also returned. Callers that only want
                // to test a license will still show the dialog to the user.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Warning, true, false);
            }
            // Reached only after the license-exception catch.
            return false;
        }

        /// <summary>
        /// Prepares the licensing agent before a delegate runs. It is called only by the three
        /// helpers above, never by the individual checks.
        /// </summary>
        private static void VerifyStores()
        {
            // Both calls are inside one try, so a failure in the first call also skips the second.
            try
            {
                // Runs first, so that the stores are checked before the distributed acquire below.
                SpAgent.Configuration.VerifyStoresInitialized();
                // The function passed in ignores the array of sets it receives and always returns
                // an empty sequence of strings.
                SpAgent.Distributed.Acquire(new Func<ISet<string>[], IEnumerable<string>>(_ => Array.Empty<string>()));
            }
            catch
            {
                // ignored
            }
        }

        private static void CheckForLicenseWithProxy(string featureName)
        {
        }
    }
}
