/*
 * Builds the editions of FeatureSetList that carry only a profile, a type and a display name. Each
 * method returns a new FeatureSet, so its feature, region-mask and certificate lists start empty
 * and are not shared between calls. LicenseTable.PreveriNaborDovoljenj matches editions by
 * ProfilCode with an ordinal comparison. These sets leave ProfilCode null, so only a null profile
 * code matches them. Even then, SelectMany over their empty Features yields nothing, so the check
 * returns false, for FeatureName.None too.
 */
using AppUtility.Licenses;
using static AppUtility.Licenses.FeatureSetEnums;

namespace Manager.AppUtility.Licenses
{
    /// <summary>
    /// The editions that LoadFeatureSetList names and no file holds: each is only its profile, type and name.
    /// No profile code, legacy region mask, feature or certificate of theirs is known, so they grant nothing.
    /// </summary>
    public partial class FeatureSetList
    {
        /// <summary>
        /// The method name lacks the Create prefix. It is private, so only FeatureSetList can call
        /// it, and a rename touches only that class.
        /// </summary>
        private FeatureSet CreteUkGenericBasicSet()
        {
            // UK gets only a Basic edition here.
            return new FeatureSet(FeatureSetProfil.UK, FeatureSetType.Basic) { Name = "UK Basic" };
        }

        private FeatureSet CreateEU_PROSet()
        {
            // EU gets only a Pro edition here. Name uses "PRO" in capitals, while Basic editions
            // use "Basic".
            return new FeatureSet(FeatureSetProfil.EU, FeatureSetType.Pro) { Name = "EU PRO" };
        }

        private FeatureSet CreateENGAUS_BASICSet()
        {
            // Name keeps the enum's text, ENGAUS, as it stands.
            return new FeatureSet(FeatureSetProfil.ENGAUS, FeatureSetType.Basic) { Name = "ENGAUS Basic" };
        }

        private FeatureSet CreateSLO_PROSet()
        {
            // Two editions of one profile differ only by Type and Name; neither adds features, so
            // Pro grants no more than Basic.
            return new FeatureSet(FeatureSetProfil.SLO, FeatureSetType.Pro) { Name = "SLO PRO" };
        }

        private FeatureSet CreateSLO_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.SLO, FeatureSetType.Basic) { Name = "SLO Basic" };
        }

        private FeatureSet CreateDEU_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.DEU, FeatureSetType.Pro) { Name = "DEU PRO" };
        }

        private FeatureSet CreateDEU_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.DEU, FeatureSetType.Basic) { Name = "DEU Basic" };
        }

        private FeatureSet CreateFIN_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.FIN, FeatureSetType.Pro) { Name = "FIN PRO" };
        }

        private FeatureSet CreateFIN_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.FIN, FeatureSetType.Basic) { Name = "FIN Basic" };
        }

        private FeatureSet CreateHUN_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.HUN, FeatureSetType.Pro) { Name = "HUN PRO" };
        }

        private FeatureSet CreateHUN_BASICSet()
        {
            // Anything added to this set's lists after it is returned stays with that instance.
            // The next call builds a fresh, empty set.
            return new FeatureSet(FeatureSetProfil.HUN, FeatureSetType.Basic) { Name = "HUN Basic" };
        }

        private FeatureSet CreateAUT_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.AUT, FeatureSetType.Pro) { Name = "AUT PRO" };
        }

        private FeatureSet CreateAUT_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.AUT, FeatureSetType.Basic) { Name = "AUT Basic" };
        }

        private FeatureSet CreateRUS_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.RUS, FeatureSetType.Pro) { Name = "RUS PRO" };
        }

        private FeatureSet CreateRUS_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.RUS, FeatureSetType.Basic) { Name = "RUS Basic" };
        }

        /// <summary>
        /// DNK builds Basic before Pro, unlike its neighbours. The order does not change licensing,
        /// since PreveriNaborDovoljenj uses Any over every matching edition.
        /// </summary>
        private FeatureSet CreateDNK_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.DNK, FeatureSetType.Basic) { Name = "DNK Basic" };
        }

        private FeatureSet CreateDNK_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.DNK, FeatureSetType.Pro) { Name = "DNK PRO" };
        }

        private FeatureSet CreatePOL_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.POL, FeatureSetType.Pro) { Name = "POL PRO" };
        }

        private FeatureSet CreatePOL_BASICSet()
        {
            // A Basic set with an empty Features list answers every feature on every region tier
            // with no grant.
            return new FeatureSet(FeatureSetProfil.POL, FeatureSetType.Basic) { Name = "POL Basic" };
        }

        private FeatureSet CreateCZE_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.CZE, FeatureSetType.Pro) { Name = "CZE PRO" };
        }

        private FeatureSet CreateCZE_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.CZE, FeatureSetType.Basic) { Name = "CZE Basic" };
        }

        private FeatureSet CreateSVK_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.SVK, FeatureSetType.Pro) { Name = "SVK PRO" };
        }

        private FeatureSet CreateSVK_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.SVK, FeatureSetType.Basic) { Name = "SVK Basic" };
        }

        private FeatureSet CreateFRA_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.FRA, FeatureSetType.Pro) { Name = "FRA PRO" };
        }

        private FeatureSet CreateFRA_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.FRA, FeatureSetType.Basic) { Name = "FRA Basic" };
        }

        private FeatureSet CreateNLD_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.NLD, FeatureSetType.Pro) { Name = "NLD PRO" };
        }

        private FeatureSet CreateNLD_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.NLD, FeatureSetType.Basic) { Name = "NLD Basic" };
        }

        private FeatureSet CreatePRT_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.PRT, FeatureSetType.Pro) { Name = "PRT PRO" };
        }

        private FeatureSet CreatePRT_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.PRT, FeatureSetType.Basic) { Name = "PRT Basic" };
        }

        /// <summary>
        /// The profile names here are words (Greek, Croatia, Italian), not three-letter codes, and
        /// Name copies the enum's word.
        /// </summary>
        private FeatureSet CreateGreek_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.Greek, FeatureSetType.Pro) { Name = "Greek PRO" };
        }

        private FeatureSet CreateGreek_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.Greek, FeatureSetType.Basic) { Name = "Greek Basic" };
        }

        private FeatureSet CreateCroatia_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.Croatia, FeatureSetType.Pro) { Name = "Croatia PRO" };
        }

        private FeatureSet CreateCroatia_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.Croatia, FeatureSetType.Basic) { Name = "Croatia Basic" };
        }

        private FeatureSet CreateItalian_PROSet()
        {
            return new FeatureSet(FeatureSetProfil.Italian, FeatureSetType.Pro) { Name = "Italian PRO" };
        }

        private FeatureSet CreateItalian_BASICSet()
        {
            return new FeatureSet(FeatureSetProfil.Italian, FeatureSetType.Basic) { Name = "Italian Basic" };
        }

        /// <summary>
        /// This method has no Set suffix. The ESP profile is named "Spanish Basic", so Name does
        /// not contain the enum's text, and a search for "ESP" in Name finds nothing. Only a Basic
        /// edition is built for ESP here.
        /// </summary>
        private FeatureSet CreateSpanish_Basic()
        {
            return new FeatureSet(FeatureSetProfil.ESP, FeatureSetType.Basic) { Name = "Spanish Basic" };
        }
    }
}
