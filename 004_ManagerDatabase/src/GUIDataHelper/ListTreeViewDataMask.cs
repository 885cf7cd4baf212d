/*
 * Adds a chosen element from another tree, together with its ancestors and direct children, into a
 * target ListTreeViewData, and gathers the attachment paths those elements reference.
 * CopyImagesFromZipFile then copies those attachments from the source archive into the target
 * archive, so it relies on AttachmentsList having been filled by
 * AddRecursiveTreeViewDataAndCopyEmptyChildreen first. Instruments and users of the added children
 * are merged into the target list without duplicates.
 */
using Manager.Database.Autotests;
using Manager.Database.DataSets;
using Manager.Database.Interfaces;
using Manager.Util;
using Manager.Util.FileCompression;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Manager.Database.GUIDataHelper
{
    public class ListTreeViewDataMask
    {
        private ListTreeViewData ListTVD;

        public ListTreeViewDataMask(ListTreeViewData list)
        {
            ListTVD = list;
        }

        /// <summary>
        /// These collections live for the whole instance and are not cleared between calls, so they
        /// keep growing.
        /// </summary>
        Instruments instruments = new Instruments();
        Users users = new Users();
        public List<string> AttachmentsList { get; set; }

        public void AddRecursiveTreeViewDataAndCopyEmptyChildreen(RecursiveTreeViewData item)
        {
            // A new list is made on every call, so only the paths from the latest item remain.
            AttachmentsList = new List<string>();

            // If the item is already in the target, nothing is added and AttachmentsList stays
            // empty.
            if (!ListTVD.Any(x => x.Id.Equals(item.Id)))
            {
                // The item and its ancestors are added first, then the item's children are added
                // under it.
                addItem(item);
                addChildren(item);
            }
            // Drops null and blank paths so the later copy step does not look them up.
            AttachmentsList.RemoveAll(x => x == null || x.Trim().Equals(""));
        }



        private void addChildren(RecursiveTreeViewData item)
        {
            if (item == null)
            {
                return;
            }
            try
            {
                // Only direct children are added; addChildren does not recurse into grandchildren.
                foreach (var child in item.Children)
                {
                    ListTVD.Add(child.iTVD.Element, item.iTVD, false);
                    if (child.iTVD.HavingInstrumentData)
                    {
                        ListTVD.AddNew(child.iTVD.Element, item.iTVD, true, false);
                    }
                    instruments.AddRange(child.iTVD.GetInstrumentInfo());
                    users.Add(child.iTVD.GetUserData());
                    if (child.iTVD is TVDAutotest)
                    {
                        // Only autotest children add image paths here; the Attachment elements of
                        // other children are not collected.
                        AttachmentsList.AddRange(AutotestParseHelper.GetImagePathList(child.iTVD.Element));
                    }
                }
                // Duplicates within the batch are removed by GuId, then instruments already in the
                // target are excluded with InstrumentComparer.
                ListTVD.Instruments.AddRange(instruments.DistinctBy(x => x.GuId).Except(ListTVD.Instruments, new InstrumentComparer()));

                // Users without a GuId are dropped before merging.
                users.RemoveAll(x => x.GuId == null);
                ListTVD.Users.AddRange(users.DistinctBy(x => x.GuId).Except(ListTVD.Users, new UserDataComparer()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void addItem(RecursiveTreeViewData item)
        {
            if (item == null)
            {
                return;
            }
            try
            {
                // An ancestor that is already present is skipped, together with its attachments,
                // but the walk still continues upward.
                if (!ListTVD.Any(x => x.Id.Equals(item.iTVD.Id)))
                {
                    ListTVD.Add(item.iTVD.Element, item.Parent?.iTVD, false);

                    // Attachment elements are searched at any depth in the element's XML.
                    var images = item.iTVD.Element.Descendants(MStructure.Attachment.StringValue);
                    foreach (var image in images)
                    {
                        AttachmentsList.Add(image.Value);
                    }
                }

                // Recurses up the parent chain until Parent is null at the root.
                addItem(item.Parent);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void CopyImagesFromZipFile(ListTreeViewData masterList)
        {
            ZipArchiveEntry image = null;
            // Both archives are disposed when the loop ends, which writes the new target entries.
            using (var masterArchived = new ZipArchive(new FileStream(masterList.FileArchiveInfo.FileInfo.FullName, FileMode.Open)))
            using (var archivedTarget = new ZipArchive(new FileStream(ListTVD.FileArchiveInfo.FileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
                foreach (var imagePath in AttachmentsList)
                {
                    // Takes the first source entry whose relative path equals the recorded path.
                    image = masterArchived.Entries.FirstOrDefault(x => MPath.IsEqualRelativePath(x.FullName, imagePath));
                    // Nothing is copied when the source lacks the file or the target already has
                    // an entry with that exact name.
                    if (image != null && archivedTarget.GetEntry(image.FullName) == null)
                    {
                        using (Stream targetStream = archivedTarget.CreateEntryWithStandardizedPath(image.FullName).Open())

                        using (Stream masterStream = image.Open())
                        {
                            masterStream.CopyTo(targetStream);
                        }
                    }
                }
        }
    }
}
