/*
 * Builds the wizard data for one certificate report from a tree of recorded test data, starting
 * from a focused node whose object ID must be 9. CreateWizardData puts a new WizardData in the
 * shared wizard field. createObjektWizardStructureData then turns the focused node into a
 * WizardStructureObject and collects parameters from it, from its nearest ancestor with object ID
 * 2, from that ancestor's parent and from that parent's ID-38 children.
 * addResultsToStoredDataCollection does the shared work: it switches on a node's object ID, pulls
 * rows of values through WizardDataHelper, reduces each group with CompareResults under a limit
 * rule and appends the outcome to the structure object as StoredData. fillStructureCollection
 * reads the wizard field, so it must run after CreateWizardData has set it.
 */
namespace Reports.BS7671.IET.MEIWC_18th {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using Helper;
    using InterLayer.Certificates;
    using InterLayer.InterLayer;
    using InterLayer.Wizard;
    using InterLayer.Wizard.WizardParameters;
    using Manager.Database;
    using Manager.Database.GUIDataHelper;
    using Manager.Database.Interfaces;
    using Manager.Database.ParameterSets;
    using Manager.Database.Rules;
    using Manager.Database.Rules.Interface;
    using WData;
    using WData.Exceptions;
    using WData.Interfaces;

    /// <summary>
    /// Certificate definition whose constructor fixes the certificate metadata and whose overrides
    /// only gather data for nodes with object ID 9 and the nodes related to them.
    /// </summary>
    public class MEIWC_18th : BS7671Class {

        /// <summary>
        /// Loads certificate definition 60 first, because the caption on the next lines and every
        /// WizardParameters lookup in addResultsToStoredDataCollection read CertificateDefinition.
        /// The name comes from the assembly of the runtime type, so a subclass in another assembly
        /// would report that assembly's name.
        /// </summary>
        public MEIWC_18th() {
            CertificateDefinition = IntLayer.Certificates.GetById(60);
            CertificateName = Manager.Util.MAssembly.GetAssemblyName(GetType());
            CertificateCaption = CertificateDefinition.Caption;
            CertificateGroup = "IET Reports";
            IsTextPositionConsider = true;
            // Edit controls get a light grey background, 240 on each of the red, green and blue
            // channels.
            EditControlBackColor = Color.FromArgb(240, 240, 240);
            certificateOwnerLink = "http://electrical.theiet.org/wiring-regulations/forms/";
            IsMultiLanguageSupported = true;
        }


        /// <summary>
        /// Returns one ReportPageInfo with page type MEIWC_18th_1 when the wizard object has object
        /// ID 9. For any other ID the list comes back empty, not null.
        /// </summary>
        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject,
            ReportInfoHolder reportInfoHolder) {
            var reportPageInfos = new BindingList<ReportPageInfo>();

            switch (wizardObject.ObjectID) {
                case 9:
                    reportPageInfos.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(MEIWC_18th_1)));
                    break;
            }

            return reportPageInfos;
        }

        /// <summary>
        /// Works from the first focused node only, and any further focused nodes are ignored. An
        /// empty focusedTVD makes First throw InvalidOperationException. A node whose object ID is
        /// not 9 raises WizardDataException with NoMatchingObjects. The method replaces the wizard
        /// field on every call.
        /// </summary>
        public override WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveColl,
            IEnumerable<ITreeViewData> focusedTVD, string certName) {
            wizard = new WizardData {
                ReportFilter = recursiveColl.ReportFilter,
                RecursiveTVDColl = recursiveColl
            };
            // The header is created before any lookup, so the wizard handed to the exception below
            // already carries it.
            wizard.CreateHeader(CertificateName);

            try {
                // FindById maps the focused item to its node in the recursive collection, so that
                // Parent and Children can be followed from there.
                var rTVData = recursiveColl.FindById(focusedTVD.First().Id);

                if (rTVData.iTVD.ObjectID != 9) {
                    throw new WizardDataException(WizardDataErrorType.NoMatchingObjects, 9, wizard);
                }

                // The focused node is kept in FocusedData, and its Id is recorded in the header as
                // the certificate creator.
                FocusedData = rTVData;
                wizard.Header.CertificateCreatorId.Add(FocusedData.iTVD.Id);
                wizard.StructureXML.Add(rTVData.iTVD.Element);

                // Only direct children whose runtime type is exactly TVDAutotest get their
                // Children replaced by the visible list. Subclasses fail the GetType comparison,
                // and deeper descendants are not touched here.
                foreach (var rData in rTVData.Children) {
                    if (rData.iTVD.GetType() == typeof(TVDAutotest)) {
                        rData.iTVD.Children = rData.TvdVisibleChildren;
                    }
                }

                wizard.StructureXML.Add(rTVData.iTVD.Element);
                // createObjektWizardStructureData returns null for a node that is not exactly a
                // TVDStructureObject, and the next line then throws NullReferenceException.
                var obj = createObjektWizardStructureData(rTVData);
                obj.WizardData = wizard;
                wizard.WizardStructureObjectList.Add(obj);
                // Runs after the object is already in WizardStructureObjectList, and reads the
                // wizard field that was assigned above.
                fillStructureCollection(rTVData, obj);

                return wizard;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the node's Children with its visible children, whatever the node's type. Only a
        /// node of exact type TVDStructureObject has its XML added to StructureXML, and only object
        /// ID 9 also appends its results to pageObject. This method uses the wizard field, so it
        /// only works after CreateWizardData has assigned it.
        /// </summary>
        protected override void fillStructureCollection(RecursiveTreeViewData recurdiveTVD,
            WizardStructureObject pageObject) {
            ITreeViewData data = null;
            try {
                data = recurdiveTVD.iTVD;
                var mask = new TreeViewDataMask(data);
                data.Children = recurdiveTVD.TvdVisibleChildren;

               if (data.GetType() == typeof(TVDStructureObject)) {
                    wizard.StructureXML.Add(data.Element);
                    if (data.ObjectID == 9) {
                        addResultsToStoredDataCollection(pageObject, recurdiveTVD);
                    }
                }
            } catch (Exception ex) {
                throw ex;
            }
        }


        /// <summary>
        /// Returns null unless the node's exact type is TVDStructureObject. The new object is its
        /// own main structure object, so MainWizardStructureObjectId equals Id. Results are
        /// appended in a fixed order: first those of the ID-2 ancestor, then those of each ID-38
        /// child of that ancestor's parent, and last those of the node itself.
        /// </summary>
        protected override WizardStructureObject createObjektWizardStructureData(RecursiveTreeViewData viewData) {
            if (viewData.iTVD.GetType() == typeof(TVDStructureObject)) {
                var obj = new WizardStructureObject();
                obj.Id = viewData.iTVD.Id;
                obj.MainWizardStructureObjectId = viewData.iTVD.Id;
                obj.ObjectID = viewData.iTVD.ObjectID;
                obj.Name = viewData.iTVD.Name;
                obj.ParentId = viewData.iTVD.ParentID;
                RecursiveTreeViewData rTVDObj = null;

                // All gathering from ancestors and neighbours is skipped when the node's element
                // has no child named by MStructure.Parameters.StringValue. In that case only the
                // node's own results are added further down.
                if (viewData.iTVD.Element.Element(Manager.Util.MStructure.Parameters.StringValue) != null) {
                    // The node's own parameters go in first. Their definition is looked up by the
                    // node's ObjectID in IntLayer.StructureObjects.
                    var parameterCollection =
                        ParameterHelper.getParameterCollection(new SelectedObject {
                            TvData = viewData.iTVD,
                            ShownObjectDefinition =
                                IntLayer.StructureObjects.GetById(viewData.iTVD.ObjectID)
                        }, false);
                    addPropertiesToStoredDataCollection(obj.WizardObjectData.WizardStoredData, parameterCollection);

                    // The walk starts at the parent, not at the node itself, and stops at the
                    // first node with object ID 2. If it reaches the root without a match, rTVDObj
                    // ends as null. Example: for node → A → B where only B has ID 2, the loop
                    // moves twice and stops on B.
                    rTVDObj = viewData.Parent;
                    while (rTVDObj != null && rTVDObj.iTVD.ObjectID != 2) {
                        rTVDObj = rTVDObj.Parent;
                    }

                    // The ID-2 ancestor contributes its parameters. Through case 2 of
                    // addResultsToStoredDataCollection it also contributes values for 258, 259 and
                    // 264. Its Children are narrowed to the visible ones before either is read.
                    if (rTVDObj != null) {
                        rTVDObj.iTVD.Children = rTVDObj.TvdVisibleChildren;
                        parameterCollection =
                       ParameterHelper.getParameterCollection(new SelectedObject {
                           TvData = rTVDObj.iTVD,
                           ShownObjectDefinition =
                               IntLayer.StructureObjects.GetById(rTVDObj.iTVD.ObjectID)
                       }, false);
                        addPropertiesToStoredDataCollection(obj.WizardObjectData.WizardStoredData, parameterCollection);

                        addResultsToStoredDataCollection(obj, rTVDObj);
                    }

                    // The home node is the ID-2 ancestor's parent. It is null when no ancestor was
                    // found or when the ancestor is the root, and both blocks below are then
                    // skipped.
                    RecursiveTreeViewData rTVDHome = rTVDObj?.Parent;

                    if (rTVDHome != null) {
                        parameterCollection =
                        ParameterHelper.getParameterCollection(new SelectedObject {
                            TvData = rTVDHome.iTVD,
                            ShownObjectDefinition =
                                IntLayer.StructureObjects.GetById(rTVDHome.iTVD.ObjectID)
                        }, false);
                        addPropertiesToStoredDataCollection(obj.WizardObjectData.WizardStoredData, parameterCollection);
                    }

                    if (rTVDHome != null) {
                        // Only direct children of the home node are read, and only those that are
                        // exactly TVDStructureObject with object ID 38. Each match adds its
                        // parameters and then goes through addResultsToStoredDataCollection. The
                        // ID-2 ancestor is one of these children but never matches.
                        foreach (var rtvd in rTVDHome.Children) {
                            ITreeViewData tvd = rtvd.iTVD;

                            if (tvd.GetType() == typeof(TVDStructureObject) && tvd.ObjectID == 38) {
                                SelectedObject sobj = new SelectedObject();
                                tvd.Children = rtvd.TvdVisibleChildren;
                                sobj.TvData = tvd;
                                sobj.ShownObjectDefinition= IntLayer.StructureObjects.GetById(tvd.ObjectID);
                                parameterCollection = ParameterHelper.getParameterCollection(sobj, false);
                                addPropertiesToStoredDataCollection(obj.WizardObjectData.WizardStoredData, parameterCollection);
                                addResultsToStoredDataCollection(obj, rtvd);
                            }
                        }
                    }
                }

                // The node's own results are appended last, after everything gathered from its
                // relatives. For the focused node these come from case 9.
                viewData.iTVD.Children = viewData.TvdVisibleChildren;
                addResultsToStoredDataCollection(obj, viewData);
                return obj;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Appends StoredData to objekt according to the object ID of data, and IDs not listed in
        /// the switch add nothing. Each block fills a list of rows with
        /// WizardDataHelper.GetRowDataValueObject and skips the comparison when the list is empty.
        /// It stores a value only when CompareResults gives a non-null ResultValue. sd and res are
        /// reused from block to block.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WizardStructureObject objekt,
            RecursiveTreeViewData data) {
            StoredData sd = null;
            var resultCol = new List<RowDataValueObject>();
            var paramCol = new List<RowDataValueObject>();
            String res = null;

            switch (data.iTVD.ObjectID) {
                case 9:
                    // Case 9 fills one list from five calls: one with 7, 56, 21, and four on 58
                    // whose last arguments are 97, 99, 101 and 105. That single list is then split
                    // by filters into four separate comparisons.
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, 56, 21));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 97));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 99));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 101));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 105));
                    
                    if (resultCol.Count > 0) {
                        // Parameter 338 takes rows with ResultId 105 or with a parameter value of
                        // exactly "R1+R2". The null-conditional means a row without a
                        // ParameterNameValuePair fails the match instead of throwing. Example: of
                        // three rows, one with ResultId 105, one with value "r1" and one with no
                        // pair, only the first reaches CompareResults here.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ResultId == 105 || x.ParameterNameValuePair?.Value == "R1+R2"), new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(338);
                            // ConvertStoredValue turns the compared result text into the stored
                            // form for parameter 338, which is then wrapped in StoredData keyed by
                            // that parameter's Id.
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }

                        // Rows with a value of exactly "r2" feed parameter 342. The string
                        // comparison is case sensitive, so a value of "R2" is not picked up here.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ParameterNameValuePair?.Value == "r2"), new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(342);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }

                        // Only rows whose parameter value is exactly "r1" feed parameter 340.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ParameterNameValuePair?.Value == "r1"), new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(340);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }

                        // Rows with a value of exactly "rn" feed parameter 341. All four filters
                        // run over the same list, so a row that matches two filters counts toward
                        // both parameters.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ParameterNameValuePair?.Value == "rn"), new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(341);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    
                    // The six first arguments are read twice, once with 108 and once with 28. The
                    // Where filters then split the rows by ParameterId, so 258 gets the rows with
                    // 108 and 259 the rows with 28.
                    paramCol.Clear();
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 28));

                    ReportUtils.AddParameterValue(objekt, 258, paramCol.Where(x => x.ParameterId == 108));
                    ReportUtils.AddParameterValue(objekt, 259, paramCol.Where(x => x.ParameterId == 28));
                    
                    // resultCol is emptied so that rows from the group above cannot reach the
                    // comparisons for 261 and 262.
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 4, 11, 9));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 11));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 12));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 171, null, 13));

                    if (resultCol.Count > 0) {
                        // Parameter 261 takes rows with ResultId 18, 19 or 20, or with one of the
                        // values "L/L", "L1/L2", "L1/L3" or "L2/L3". It is compared with
                        // AboveLimitStatusRule, not the below-limit rule used in the blocks before
                        // it.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x =>
                            x.ResultId == 18 || x.ResultId == 19 || x.ResultId == 20 || x.ParameterNameValuePair?.Value == "L/L" ||
                            x.ParameterNameValuePair?.Value == "L1/L2" || x.ParameterNameValuePair?.Value == "L1/L3" || x.ParameterNameValuePair?.Value == "L2/L3"), 
                            new AboveLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters.GetById(261);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                        // Parameter 262 reads the same list through a second filter: ResultId 12,
                        // or one of the four values ending in "/PE". The outcome is stored only
                        // when the result is non-null.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x =>
                            x.ResultId == 12 || x.ParameterNameValuePair?.Value == "L/PE" || x.ParameterNameValuePair?.Value == "L1/PE" ||
                            x.ParameterNameValuePair?.Value == "L2/PE" || x.ParameterNameValuePair?.Value == "L3/PE"),
                            new AboveLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters.GetById(262);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }

                    resultCol.Clear();
                    // No filter is applied here, so every row from these seven calls takes part in
                    // the single comparison for parameter 264.
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, null, 205));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, null, 261));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, null, 261));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, null, 261));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, null, 261));

                    if (resultCol.Count > 0) {
                        res = WizardDataHelper.CompareResults(resultCol, new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(264);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }

                    resultCol.Clear();
                    // The same call with 12, 19, 28 opens both this block and the next, because
                    // resultCol is cleared in between. Its rows are told apart by the value "1"
                    // here and "5" below.
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 12, 19, 28));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 116));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 117));

                    if (resultCol.Count > 0) {
                        // Parameter 267 takes rows with ResultId 116 or 117 or with a value of
                        // exactly "1". A value written as "1.0" or " 1" would not match.
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ResultId == 116 || x.ResultId == 117 || x.ParameterNameValuePair?.Value == "1"), new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(267);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    resultCol.Clear();

                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 12, 19, 28));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 120));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 14, null, 121));

                    if (resultCol.Count > 0) {
                        // Parameter 272 follows the same pattern with ResultId 120 or 121 and the
                        // value "5".
                        res = WizardDataHelper.CompareResults(resultCol.Where(x => x.ResultId == 120 || x.ResultId == 121 || x.ParameterNameValuePair?.Value == "5"),
                            new BelowLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(272);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    resultCol.Clear();

                    // The last three blocks compare the rows from 58 with 97, 99 and 101 each on
                    // their own. They store the results under 340, 341 and 342, after the entries
                    // already made for those IDs from the "r1", "rn" and "r2" filters earlier in
                    // this case.
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 97));
                    if (resultCol.Count > 0) {
                        res = WizardDataHelper.CompareResults(resultCol, new BelowLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters.GetById(340);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 99));
                    if (resultCol.Count > 0) {
                        res = WizardDataHelper.CompareResults(resultCol, new BelowLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters.GetById(341);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 58, null, 101));
                    if (resultCol.Count > 0) {
                        res = WizardDataHelper.CompareResults(resultCol, new BelowLimitStatusRule()).ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters.GetById(342);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    break;
                // Case 2 is reached for the ID-2 ancestor from createObjektWizardStructureData. It
                // reads eleven first arguments for 108 and 28 instead of six. For 264 it compares
                // only the rows from 15 and 16 with 205.
                case 2:
                    paramCol.Clear();
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 113, 108));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, 108));

                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 65, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 18, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 17, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 35, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 110, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 111, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 112, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 113, 28));
                    paramCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 183, 28));

                    // The same parameter IDs 258 and 259 are used as in case 9, so values from the
                    // ancestor and from the focused node go to one structure object.
                    ReportUtils.AddParameterValue(objekt, 258, paramCol.Where(x => x.ParameterId == 108));
                    ReportUtils.AddParameterValue(objekt, 259, paramCol.Where(x => x.ParameterId == 28));

                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 15, null, 205));
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 16, null, 205));
                    if (resultCol.Count > 0) {
                        res = WizardDataHelper.CompareResults(resultCol, new BelowLimitStatusRule())
                            .ResultValue;
                        if (res != null) {
                            var prm3 = CertificateDefinition.WizardParameters
                                .GetById(264);
                            var wsv = DataConverter.ConvertStoredValue(prm3, res);
                            sd = new StoredData(prm3.Id, wsv);
                            objekt.WizardObjectData.WizardStoredData.Add(sd);
                        }
                    }
                    break;
                // Cases 3, 4, 6, 7, 8 and 40 share one pattern. Rows from the call with 7 and 21
                // are compared with AboveLimitStatusRule, and only a Fail status stores the
                // literal text "Check" under a fixed ID, 325 here. That ID goes straight into
                // StoredData with no WizardParameters lookup and no DataConverter step. With no
                // rows, or with any status other than Fail, nothing is added.
                case 3:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(325, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
                // Same pattern as case 3, storing "Check" under 328 on a Fail status.
                case 4:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(328, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
                // Same pattern as case 3, storing "Check" under 327 on a Fail status.
                case 6:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(327, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
                // Same pattern as case 3, storing "Check" under 326 on a Fail status.
                case 7:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(326, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
                // Same pattern as case 3, storing "Check" under 330 on a Fail status.
                case 8:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(330, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
                // Same pattern as case 3, storing "Check" under 324 on a Fail status.
                case 40:
                    resultCol.Clear();
                    resultCol.AddRange(WizardDataHelper.GetRowDataValueObject(data, 7, null, 21));
                    if (resultCol.Count > 0 &&
                        WizardDataHelper.CompareResults(resultCol, new AboveLimitStatusRule()).Status ==
                        InterLayer.Common.Statuses.GeneralStatus.Fail) {
                        sd = new StoredData(324, "Check");
                        objekt.WizardObjectData.WizardStoredData.Add(sd);
                    }

                    break;
            }
        }
    }
}
