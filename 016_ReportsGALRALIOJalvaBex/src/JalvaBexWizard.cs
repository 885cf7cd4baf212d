namespace Reports.GALRALIO.JalvaBex
{
    /// <summary>
    /// The structure objects the JalvaBex report makes pages for.
    /// </summary>
    public enum WizardObjects
    {
        Projekt = 1,
        Uzorak = 2
    }

    /// <summary>
    /// The JalvaBex certificate's wizard parameters the plug-in fills (ids of the certificate's definitions).
    /// </summary>
    public enum WizardParameters
    {
        sampleTakenFirstElement = 188,
        sampleTakenSecondElement = 189,
        sampleTakenDateTime = 190,
        DatePreselectedForTesting = 191,
        NuclideMinCalculationDate = 192,
        NuclideMaxCalculationDate = 193,
        RemarkAnalysisOfTheSourceMixtureDate = 194,
        supplementarIndicatorAtTheDetectionLimitResult = 195,
        DateSampleAereation = 196,
        NuclBelowLimit = 200,
        NuclAboveLimit = 201,
        gkBelowLimit = 202,
        MkMaxResult = 203,
        KalibracijskiMin = 204,
        KalibracijskiMax = 205,
        KalibracijskiFaktori = 206
    }
}
