/*
 * Builds the page list and the aggregated test results for the GOST R 50571 protocol certificate.
 * The constructor loads the certificate definition and sets the display flags. It also registers
 * one page group that can be added on its own (RUS_Prot6_23 and RUS_Prot6_25) and pairs a head
 * page with its continuation page. GetWizardPageAndData returns pages only for objects whose
 * ObjectID is 2. Those get fixed opening pages, then a head, optional continuation and tail block
 * for each wizard table id present, and a closing page. fillStructureObjectWithResults writes the
 * worst values for one protocol into a DataRow, while addResultsToStoredDataCollection appends
 * summary StoredData entries. Both methods look up parameters through the CertificateDefinition
 * set in the constructor.
 */
using InterLayer.Wizard.WizardParameters;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules;
using Manager.Util;
using ResourceDealer.Properties;
using Reports.GOST.GOST_R_50571;
using Reports.Helper;
using Reports.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WData;
using WData.Interfaces;
using InterLayer.Wizard.WizardParameters;
using System.Data;
using System.Drawing;
using Manager.Database.Rules;
using Manager.Util;
using Reports;
using WData;



namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Класс реализует получения набора страниц протокола
    /// </summary>
    public class RUS : GOSTClass
    {               
        /// <summary>
        /// Every later WizardParameters(CertificateDefinition).GetById lookup in this class depends
        /// on the CertificateDefinition fetched here, so the constructor must finish before any
        /// results are filled.
        /// </summary>
        public RUS()            
		{            
            // Получение объекта Certificate   
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetByName("GOST_R_50571", false);
            // Получение имени плагина
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = " GOST R 50571";
            CertificateGroup = Resources.CertificateGroup;
            IsPreprintedReady = false;                   
            IsAddLogoReady = false;                      
            // Edit controls get a light grey background, RGB 240, 240, 240.
            EditControlBackColor = Color.FromArgb(240, 240, 240);
            IsTextPositionConsider = true;

            // The add-page list starts empty and receives exactly one group below.
            IsAddPageReady = true;
            AddIndependentCertPagesList = new List<IndependentCertPages >();

            // The group is labelled with ReportResource.Protocol6 and holds the head and tail
            // pages of the Prot6 block. The continuation page RUS_Prot6_24 is not in it and is
            // linked through AddPagesList instead.
            IndependentCertPages ICpages = new IndependentCertPages(ReportResource.Protocol6, new List<Type> (new Type[] { typeof(RUS_Prot6_23), 
                                                                                                                    typeof(RUS_Prot6_25) }));
            // Lists 22 page types, RUS_GrA_1 through RUS_Prot5_22. These are exactly the pages
            // GetWizardPageAndData can emit before the Prot6 block, in the same order.
            ICpages.PreviousPageList = new List <Type >(new Type[] { typeof (RUS_GrA_1),
                                                                     typeof (RUS_GrA_2),
                                                                     typeof (RUS_GrA_3),
                                                                     typeof (RUS_GrA_4),
                                                                     typeof (RUS_GrB_5),
                                                                     typeof (RUS_GrB_6),
                                                                     typeof (RUS_Prot1_7),
                                                                     typeof (RUS_Prot1_8),
                                                                     typeof (RUS_Prot1_9),
                                                                     typeof (RUS_Prot1_10),
                                                                     typeof (RUS_Prot2_11),
                                                                     typeof (RUS_Prot2_12),
                                                                     typeof (RUS_Prot2_13),
                                                                     typeof (RUS_Prot3_14),
                                                                     typeof (RUS_Prot3_15),
                                                                     typeof (RUS_Prot3_16),
                                                                     typeof (RUS_Prot4_17),
                                                                     typeof (RUS_Prot4_18),
                                                                     typeof (RUS_Prot4_19),
                                                                     typeof (RUS_Prot5_20),
                                                                     typeof (RUS_Prot5_21),
                                                                     typeof (RUS_Prot5_22) });
            AddIndependentCertPagesList.Add(ICpages);
            AddPagesList = new List<InsertedPageTypePair>();
            // Pairs the head page RUS_Prot6_23 with its continuation RUS_Prot6_24. This matches
            // createPage23_24_25, which inserts page 24 right after page 23 only when a
            // continuation is needed.
            AddPagesList.Add(new InsertedPageTypePair(typeof (RUS_Prot6_23), typeof (RUS_Prot6_24)));

            IsMultiLanguageSupported = true;
       }


        /// <summary>
        /// Получения списка страниц и выходных данных
        /// </summary>
        /// <param name="wizardObject">Структура объекта</param>
        /// <param name="reportInfoHolder">Параметры формы</param>
        /// <returns>Cписок страниц и выходных данных</returns>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(
            IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            // A new list is built on every call. For any ObjectID other than 2, it is returned
            // empty.
            BindingList<ReportPageInfo> pages = new BindingList<ReportPageInfo>();
            if(wizardObject.ObjectID == 2)//ТВ-Прибор
            {
                // These ten pages are always added, in this order, for the object, whatever table
                // data it has.
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrA_1)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrA_2)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrA_3)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrA_4)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrB_5)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrB_6)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot1_7)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot1_8)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot1_9)));
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot1_10)));
                // Each block below runs only when a wizard table with the given TableId exists,
                // checked in the order 2, 4, 6, 8, 9, 12, and this order fixes the page order. For
                // example, with tables 2 and 9 present the pages after RUS_Prot1_10 are Prot2_11,
                // optional Prot2_12, Prot2_13, Prot6_23, optional Prot6_24, Prot6_25, then GrC_29.
                // The explicit cast throws InvalidCastException if wizardObject is not a
                // WizardStructureObject.
                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 2).Count() > 0)
                {
                createPage11_12_13((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }
                
                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 4).Count() > 0)
                {
                    createPage14_15_16((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }
                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 6).Count() > 0)
                {
                    createPage17_18_19((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }
                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 8).Count() > 0)
                {
                    createPage20_21_22((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }

                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 9).Count() > 0)
                {
                    createPage23_24_25((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }
                if (wizardObject.WizardObjectData.WizardTables.Where(t => t.TableId == 12).Count() > 0)
                {
                    createPage26_27_28((WizardStructureObject)wizardObject, reportInfoHolder, pages);
                }



                // The closing page is always last for this object, even when none of the tables
                // are present.
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_GrC_29)));
            }
            return pages;
        }
        /// <summary>
        /// Adds the head page, then asks that same page info whether it overflows. When
        /// CalculateContinuousPage returns true, continuation page 12 goes between head and tail.
        /// The tail page 13 is always added. There is no table-count guard here because the caller
        /// runs this only after finding a TableId 2 table.
        /// </summary>
        private void createPage11_12_13(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            ReportPageInfo page11 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot2_11));
            pages.Add(page11);
            if (page11.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot2_12))); }
            pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot2_13)));
        }
        /// <summary>
        /// Same head, optional continuation, tail pattern for protocol 3 (pages 14, 15, 16). The
        /// caller runs this only after finding a TableId 4 table, so the Count guard passes on that
        /// path.
        /// </summary>
        private void createPage14_15_16(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                ReportPageInfo page14 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot3_14));
                pages.Add(page14);
                // The continuation test runs on page14 after it is in the list, so the
                // continuation is appended directly after it and before the tail.
                if (page14.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot3_15))); }
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot3_16)));
            }
        }
        /// <summary>
        /// Protocol 4 block (pages 17, 18, 19), reached when a TableId 6 table exists. Page 18 is
        /// added only when CalculateContinuousPage on page 17 returns true.
        /// </summary>
        private void createPage17_18_19(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                ReportPageInfo page17 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot4_17));
                pages.Add(page17);
                if (page17.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot4_18))); }
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot4_19)));
            }
        }
        /// <summary>
        /// Protocol 5 block (pages 20, 21, 22), reached when a TableId 8 table exists. Page 21
        /// depends on page 20's continuation check.
        /// </summary>
        private void createPage20_21_22(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                ReportPageInfo page20 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot5_20));
                pages.Add(page20);
                if (page20.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot5_21))); }
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot5_22)));
            }
        }
        /// <summary>
        /// Protocol 6 block, reached when a TableId 9 table exists. Pages 23 and 25 form the group
        /// registered in the constructor, and page 24 is the paired continuation that appears only
        /// when page 23 overflows.
        /// </summary>
        private void createPage23_24_25(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                ReportPageInfo page23 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot6_23));
                pages.Add(page23);
                if (page23.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot6_24))); }
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot6_25)));
            }
        }
        /// <summary>
        /// Protocol 7 block (pages 26, 27, 28), reached when a TableId 12 table exists. Page 27
        /// depends on page 26's continuation check.
        /// </summary>
        private void createPage26_27_28(WizardStructureObject wizardObject, ReportInfoHolder reportInfoHolder, BindingList<ReportPageInfo> pages)
        {
            if (wizardObject.WizardObjectData.WizardTables.Count > 0)
            {
                ReportPageInfo page26 = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot7_26));
                pages.Add(page26);
                if (page26.CalculateContinuousPage()) { pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot7_27))); }
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(RUS_Prot7_28)));
            }
        }
        /// <summary>
        /// Подсчет результатов тестирования
        /// </summary>
        /// <param name="row">Строка данных, которую необходимо заполнить</param>
        /// <param name="viewdata">Данные измерений из протоколов</param>
        /// <param name="protocolNum">Номер протокола</param>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata, int protocolNum)
		{

		   // Each case refills this list from measurement data before aggregating. Case 7 builds
		   // two separate sets in it, one after the other.
		   List<RowDataValueObject> consolidatedList = new List<RowDataValueObject>();
           List<RowDataValueObject> filteredList = new List<RowDataValueObject>();

            // Only protocol numbers 2, 3, 4, 5 and 7 are handled. Any other value leaves the row
            // untouched.
            switch (protocolNum)
            {
                    // МОДУЛЬ ФАЗЫ
					case 2:
						consolidatedList.Clear();
                        // проверяем из строки 2
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 20, null,43));
                        // AddWorstResult writes the worst of the collected values into the row
                        // under parameter 182. SetTableRowNumber then stamps the row number under
                        // parameter 177. Every case ends with a SetTableRowNumber call of this
                        // kind, each with its own parameter id.
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(182), consolidatedList);
						ReportUtils.SetTableRowNumber(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(177));
                    break;

                    // FREQUENCY
					case 3:
					  consolidatedList.Clear();
                      // A single source (7, 152, 21) feeds parameter 218, and parameter 214
                      // carries the row number.
                      consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 7, 152, 21));
                      ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(218), consolidatedList);
					  ReportUtils.SetTableRowNumber(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(214));
					break;

                    // ГРУППА В
                    case 4:
                        consolidatedList.Clear();
                        // One list is split by the ParameterNameValuePair label into ten conductor
                        // pairs. Parameters 244 to 253 map, in order, to L1/L2, L2/L3, L1/L3,
                        // L1/N, L2/N, L3/N, L1/PE, L2/PE, L3/PE and N/PE. Matching is an exact,
                        // case-sensitive string comparison. Because of the null-conditional
                        // operator, entries with no pair evaluate to null and fall out of every
                        // filter. Labels outside the ten are ignored.
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 4, 11, 9));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(244), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L1/L2"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(245), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L2/L3"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(246), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L1/L3"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(247), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L1/N"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(248), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L2/N"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(249), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L3/N"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(250), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L1/PE"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(251), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L2/PE"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(252), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L3/PE"));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(253), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "N/PE"));
                        ReportUtils.SetTableRowNumber(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(239));
				    break;
                     // НОРМАЛЬНЫ УСЛОВИЯ ПРИМЕНЕНИЯ
                     case 5:
					  consolidatedList.Clear();
                      // Two sources with the same remaining arguments are merged, so each phase's
                      // result covers both sources.
                      consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 17, 166, 205, 34));
                      consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 15, 166, 205, 34));
                      // Each phase combines its N and PE measurements. For example, L1/N and L1/PE
                      // entries both feed the pair 282 and 285, L2 feeds 283 and 286, and L3 feeds
                      // 284 and 287.
                      ReportUtils.AddWorstResultAndAnotherResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(282),
                                                                      InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(285), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L1/N" ||
                                                                                                                                                                            p.ParameterNameValuePair?.Value == "L1/PE")
                                                              );
                      ReportUtils.AddWorstResultAndAnotherResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(283),
                                                                      InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(286), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L2/N" ||
                                                                                                                                                                            p.ParameterNameValuePair?.Value == "L2/PE")
                                                              );
                      ReportUtils.AddWorstResultAndAnotherResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(284),
                                                                      InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(287), consolidatedList.Where(p => p.ParameterNameValuePair?.Value == "L3/N" ||
                                                                                                                                                                            p.ParameterNameValuePair?.Value == "L3/PE")
                                                              );

                      ReportUtils.SetTableRowNumber(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(274));
					break;
                    
                     // РАБОТОСПОСОБНОСТЬ И ХАРАКТЕРИСТИКИ ПРИ ОТГ
                     case 7:
						consolidatedList.Clear();
                        // The first aggregate merges three sources and keeps only the L1/PE, L2/PE
                        // and L3/PE entries. Their worst value goes to parameter 354.
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 13, 166, 31));
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 166, 124));
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 166, 125));
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(354), consolidatedList.Where(p => (p.ParameterNameValuePair?.Value == "L1/PE") ||
                                                                                                                                                                        (p.ParameterNameValuePair?.Value == "L2/PE") ||
                                                                                                                                                                        (p.ParameterNameValuePair?.Value == "L3/PE")
                                                                                                                                                                        ));
                        // The list must be cleared here. Without it, the second aggregate for
                        // parameter 356 would also include the three sources gathered for 354.
                        consolidatedList.Clear();
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 12, 166, 28, 19));
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 166, 116));
                        consolidatedList.AddRange(WizardDataHelper.GetRowDataValueObject(viewdata, 14, 166, 117));
                        // Besides the PE label, the filter needs AditionalParameterValue to be "1"
                        // or null. For example, an L2/PE entry with "1" or with no value counts,
                        // while an L2/PE entry with "2" is dropped.
                        ReportUtils.AddWorstResult(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(356), 
                                                        consolidatedList.Where(p => ((p.ParameterNameValuePair?.Value == "L1/PE") ||
                                                                                    (p.ParameterNameValuePair?.Value == "L2/PE") ||
                                                                                    (p.ParameterNameValuePair?.Value == "L3/PE")) && ((p.AditionalParameterValue == "1") || (p.AditionalParameterValue == null))
                                                                                    ));

                        ReportUtils.SetTableRowNumber(row, InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(346));
                    break;
		}
        }
    //********************* Агрегируем окончательные результаты

    protected override void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data)
    {

        // sd is reused for each entry. Each StoredData is appended to the object's
        // WizardStoredData with Add.
        StoredData sd = null;
        List<RowDataValueObject> searchList = new List<RowDataValueObject>();
        List<RowDataValueObject> searchList2 = new List<RowDataValueObject>();
        List<RowDataValueObject> searchList3 = new List<RowDataValueObject>();

        InterLayer.Wizard.WizardParameters.WizardParameter param;

        #region Тестирование
        // Only data whose iTVD has ObjectID 2 produces stored results. For any other object
        // nothing is added.
        if (data.iTVD.ObjectID == 2)
        {
                    #region параметры отключения

                    searchList.Clear();
                    // Gathers values from seven sources. Sources 15, 16 and 65 use arguments 34,
                    // 205, and sources 110, 111, 112 and 183 use 271, 261.
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 34, 205));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 34, 205));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 34, 205));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 271, 261));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 271, 261));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 271, 261));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 271, 261));
                    // When no values are found, entries 204 and 205 are not created at all rather
                    // than stored empty.
                    if (searchList.Count > 0)
                    {
                        // The same list is compared twice. Under BelowLimitStatusRule the result
                        // goes to entry 204, and under AboveLimitStatusRule it goes to entry 205.
                        // Only ResultValue from each comparison is stored.
                        sd = new StoredData(204,
                           WizardDataHelper.CompareResults(searchList, new BelowLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                        sd = new StoredData(205,
                           WizardDataHelper.CompareResults(searchList, new AboveLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }
                    #endregion

                    #region Частота

                    // searchList is reused, so this Clear keeps the values from the previous
                    // region out of entry 206.
                    searchList.Clear();
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, 152, 21));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 94, 152, 253));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, 152, 253));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, 152, 253));
                    if (searchList.Count > 0)
                    {
                        // This region is compared only under BelowLimitStatusRule and stored as
                        // entry 206.
                        sd = new StoredData(206,
                           WizardDataHelper.CompareResults(searchList, new BelowLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    #endregion

                    #region Группы В

                    // Combines source 4 with three reads of source 171. The below-limit result is
                    // stored as entry 207 only when something was found.
                    searchList.Clear();
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 4, null, 9));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 11));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 12));
                    searchList.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 13));
                    if (searchList.Count > 0)
                    {
                        sd = new StoredData(207,
                           WizardDataHelper.CompareResults(searchList, new BelowLimitStatusRule()).ResultValue);
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    #endregion

                    #region Нормальные  условия применения

                    // Parameter 212's definition drives the conversion of the 212 value below. The
                    // 213 value is used raw, without conversion.
                    param = InterLayer.InterLayer.IntLayer.WizardParameters(CertificateDefinition).GetById(212);
                    // Entries 212 and 213 are only read here, never written, so they must already
                    // be in WizardStoredData before this method runs. FirstOrDefault takes the
                    // first match if an id appears more than once.
                    StoredData p5U = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 212);
                    StoredData p5F = objekt.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == 213);

                    // Builds the text from whichever values are present. With both, a converted
                    // 212 value "10" and a 213 value "20" give "10 / 20". With only one of them,
                    // that value appears alone.
                    string res = "";
                    if (p5U != null && !string.IsNullOrEmpty (p5U.Value ))
                            {
                                res =  WData.DataConverter.ConvertStoredValue(param, p5U.Value).ToString();
                            }
                    if (p5F != null && !string.IsNullOrEmpty(p5F.Value))
                    {
                        if (res == "" )
                        {
                            res =  p5F.Value.ToString();
                        }
                        else
                        {
                            res = res + " / " + p5F.Value.ToString();
                        }
                    }
                     // Entry 208 is added only when at least one of 212 or 213 held a non-empty
                     // value, so an empty string is never stored.
                     if (!string.IsNullOrEmpty(res))
                      {
                          objekt.WizardObjectData.WizardStoredData.Add(new StoredData(208, res));
                      }

                    #endregion



                }
            
        #endregion
    }

    }
}
