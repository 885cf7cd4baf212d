/*
 * Combines an inner and an outer status into one, with one overload for GeneralStatusWraper values
 * and one for ElsalixSchema.Status values.
 */
using InterLayer.Common.Statuses;
using ElsalixSchema;

namespace Manager.AppUtility
{
    #region Status Tools
    public static class MStatus
    {
        #region Status Tools
        /// <summary>
        /// A null side returns the other unchanged. Fail on either side wins; next an Echeck output
        /// stays Echeck; next a Pass input gives Pass; a Nothing input gives Nothing unless the
        /// output is Pass. Example: input Echeck with output Pass passes every branch and returns
        /// Pass.
        /// </summary>
        public static GeneralStatusWraper CalculateStatus(GeneralStatusWraper inStatus, GeneralStatusWraper outStatus)
        {
            GeneralStatusWraper ret = outStatus;
            if (inStatus == null)
                return outStatus;
            if (outStatus == null)
                return inStatus;

            if (inStatus == GeneralStatus.Fail || ret == GeneralStatus.Fail)
                return new GeneralStatusWraper(GeneralStatus.Fail);
            else if (ret == GeneralStatus.Echeck)
                ret = new GeneralStatusWraper(GeneralStatus.Echeck);
            else if (inStatus == GeneralStatus.Pass && ret != GeneralStatus.Echeck)
                ret = new GeneralStatusWraper(GeneralStatus.Pass);
            else if (inStatus == GeneralStatus.Nothing && ret != GeneralStatus.Echeck && ret != GeneralStatus.Pass)
                ret = new GeneralStatusWraper(GeneralStatus.Nothing);
            return ret;
        }
        /// <summary>
        /// Fail is applied first, but Nothing on either side then overrides it: input Fail with
        /// output Nothing returns Nothing; otherwise the output is returned as given.
        /// </summary>
        public static ElsalixSchema.Status CalculateStatus(ElsalixSchema.Status inStatus, ElsalixSchema.Status outStatus)
        {
            ElsalixSchema.Status ret = outStatus;
            if (inStatus == ElsalixSchema.Status.Fail || ret == ElsalixSchema.Status.Fail)
                ret = ElsalixSchema.Status.Fail;
                                    
            if (inStatus == ElsalixSchema.Status.Nothing || ret == ElsalixSchema.Status.Nothing)
                ret = ElsalixSchema.Status.Nothing;
            return ret;
        }
        #endregion
    }
    #endregion

}
