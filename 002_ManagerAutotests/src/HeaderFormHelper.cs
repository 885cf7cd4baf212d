/*
 * Turns a confirmed header form into an undoable change of an autotest's name, description and
 * header image. The constructor hooks the form's OK event. The handler snapshots the old values
 * from the form's header step and works out which image entry path the change needs; it may also
 * delete an unused old image from the template's temporary zip archive straight away. It then
 * builds a redo closure that writes the new values and the image entry, and an undo closure that
 * restores the snapshots, and passes both to this helper's UserActionManager. Each closure marks
 * the template modified and refreshes the view, even when it fails.
 */
using AutoSequenceEditor;
using Common;
using Manager.Database.Autotests;
using Manager.Database.Utility;
using Manager.DevHelper.Utils;
using Manager.Util;
using Manager.Util.UndoRedo;
using Manager.WindowsComponents;
using ResourceDealer;
using ResourceDealer.Properties;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;


namespace Manager.Autotests
{
    public class HeaderFormHelper
    {
        /// <summary>
        /// Refreshed after every redo and undo so the view shows the changed header.
        /// </summary>
        private readonly ATView aTView;
        private readonly AutotestTemplate autotestTemplate;
        private AutotestHeaderForm headerForm;
        /// <summary>
        /// Holds the undo history for changes made through this helper only, since each helper
        /// creates its own manager.
        /// </summary>
        private UserActionManager userActionManager;

        public HeaderFormHelper(ATView aTView, AutotestTemplate autotestTemplate, AutotestHeaderForm headerForm)
        {
            this.aTView = aTView;
            this.autotestTemplate = autotestTemplate;
            this.headerForm = headerForm;

            // The handler always receives the template passed to this constructor. The
            // subscription is an anonymous lambda, so it cannot be removed by reference later.
            headerForm.OkButtonClicked += (sender1, e1) => OnHeaderFormOkButtonClicked(sender1, e1, autotestTemplate);
            userActionManager = new UserActionManager(512);
        }

        private void OnHeaderFormOkButtonClicked(object sender, EventArgs e, AutotestTemplate template)
        {
            // The handler works on the form that raised the event. This local hides the headerForm
            // field, and the closures below capture it.
            var headerForm = sender as AutotestHeaderForm;

            // The old values are captured before anything changes so the undo closure can restore
            // them later.
            string oldAutotestName = ((Step)headerForm.HeaderStep).Name;
            string oldAutotestDescription = headerForm.HeaderStep.Description;

            ImageName oldImageName = headerForm.HeaderStep.Image;
            ImageName newImageName = headerForm.CurrentImage;
            FileInfo newImageFileInfo = null;
            string newImagePath = null;

            try
            {
                // Returns without recording an action only when name and description are unchanged
                // and both images exist with the same file name. If both images are null, the code
                // falls through and still records an action.
                if (oldAutotestName == headerForm.AutotestName && oldAutotestDescription == headerForm.AutotestDescription && oldImageName != null && headerForm.CurrentImage != null && oldImageName.ImageFileName == headerForm.CurrentImage.ImageFileName)
                {
                    return;
                }
                else if (!string.IsNullOrEmpty(newImageName?.ImageFileName))
                {
                    // The new image is checked on disk, and an entry path inside the template is
                    // built from its sanitised file name only if the file exists. A missing file
                    // leaves newImageFileInfo set and newImagePath null, so redo leaves the header
                    // image alone.
                    newImageFileInfo = new FileInfo(newImageName.ImageFileName);
                    if (newImageFileInfo.Exists)
                    {
                        try
                        {
                            newImagePath = template.CreateImageResourcePath(template, MString.RemoveSpecialCharacters(newImageFileInfo.Name));
                        }
                        catch (Exception ex)
                        {
                            // A failed path build is reported as a non-image import and leaves
                            // both values null, so redo clears the header image.
                            newImagePath = null;
                            newImageFileInfo = null;
                            Prompt.ShowMessageBoxError(Messages.ImportedFileIsNotImage);
                            MLogger.WriteError(Messages.ImportedFileIsNotImage, ex);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(oldImageName?.ImageFileName))
                {
                    // We need to remove the image from the template if is not used.
                    newImageFileInfo = new FileInfo(oldImageName.ImageFileName);

                    try
                    {
                        // The entry path is rebuilt from the template's image folder and the
                        // sanitised file name so it can be matched against the paths stored in
                        // items and command parameters.
                        newImagePath = MPath.NormalizePath(System.IO.Path.Combine(template.ImagePath, MString.RemoveSpecialCharacters(newImageFileInfo.Name)));

                        bool isInignoreableCommand = template.AutotestItems.Any(x => x.Steps.Any(y => y.Commands.Any(z => z.Parameters.Any(p => p.TypeId == CommandParameterType.Image && p.Value == newImagePath))));

                        // The entry is deleted immediately rather than in redo, and only when at
                        // most one autotest item shows it and no image parameter of any command
                        // uses it. The undo closure writes the old image back.
                        if (template.AutotestItems.Where(x => x.Image != null && x.Image.ImageFileName.Equals(newImagePath)).Count() <= 1 && !isInignoreableCommand)
                        {
                            using (ZipArchive zipArchive = new ZipArchive(new FileStream(template.FileArchiveInfo.TempFileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
                            {
                                zipArchive.RemoveEntry(newImagePath);
                            }
                        }

                        // Both values end as null, so redo receives (null, null) and clears the
                        // header image.
                        newImagePath = null;
                        newImageFileInfo = null;
                    }
                    catch (Exception ex)
                    {
                        newImagePath = null;
                        newImageFileInfo = null;
                        Prompt.ShowMessageBoxError(Messages.ImportedFileIsNotImage);
                        MLogger.WriteError(Messages.ImportedFileIsNotImage, ex);
                    }
                }
            }
            catch
            {
                // Any failure here records no undo action, so none of the form's values are
                // applied.
                MLogger.WriteError("Error closing Header form");
                return;
            }

            // Redo receives (entry path, source file). A new existing file gives (path, file) and
            // writes the entry. A missing new file gives (null, file) and keeps the current image.
            // No new image gives (null, null) and clears it.
            Func<Tuple<string, FileInfo>, bool> redoTask = value =>
            {
                try
                {
                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        headerForm.Autotest.Name = headerForm.AutotestName;
                        // Carriage returns are removed, and a null description is stored as an
                        // empty string.
                        headerForm.Autotest.Description = headerForm.AutotestDescription?.RemoveCarriageReturn() ?? "";

                        if (!string.IsNullOrEmpty(value.Item1))
                        {
                            var importImageName = new ImageName(value.Item2.FullName);
                            string entryName = value.Item1;
                            // Update mode needs an existing archive, so Create is used when the
                            // temporary file does not exist yet.
                            ZipArchiveMode zipMode = template.FileArchiveInfo.TempFileInfo.Exists ? ZipArchiveMode.Update : ZipArchiveMode.Create;

                            using (ZipArchive zipArchive = new ZipArchive(new FileStream(template.FileArchiveInfo.TempFileInfo.FullName, FileMode.OpenOrCreate), zipMode))
                            {
                                // The source image is resized to 410 by 240, encoded as JPEG and
                                // passed to UpdateEntry under the entry path. The header step then
                                // points at that entry name, not at the source file.
                                zipArchive.UpdateEntry(entryName, MImage.Resize(importImageName.Image, 410, 240).ToStream(System.Drawing.Imaging.ImageFormat.Jpeg));
                                headerForm.HeaderStep.Image = new ImageName() { ImageFileName = entryName, Image = importImageName.Image };
                            }
                        }
                        else if (value.Item2 == null)
                        {
                            headerForm.HeaderStep.Image = null;
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Errors are only logged, and false is returned to the action manager.
                    MLogger.WriteError($"Error saving autotest properties! Reason: {ex.Message}");
                    return false;
                }
                finally
                {
                    // This runs on success and failure alike, so the template counts as modified
                    // even if saving failed.
                    template.Modified = true;
                    aTView.Refresh();
                }
            };

            // Undo receives the entry path that redo wrote, or null, and restores the snapshots
            // taken before the change.
            Func<string, bool> undoTask = value =>
            {
                try
                {
                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        ((Step)headerForm.HeaderStep).Name = oldAutotestName;
                        headerForm.HeaderStep.Description = oldAutotestDescription;

                        ZipArchiveMode zipMode = template.FileArchiveInfo.TempFileInfo.Exists ? ZipArchiveMode.Update : ZipArchiveMode.Create;

                        using (ZipArchive zipArchive = new ZipArchive(new FileStream(template.FileArchiveInfo.TempFileInfo.FullName, FileMode.OpenOrCreate), zipMode))
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                // The entry added by redo is removed before the old image is
                                // written back.
                                zipArchive.RemoveEntry(value);
                            }

                            if (oldImageName != null)
                            {
                                // The old image goes back under its original entry name, resized
                                // and encoded the same way as in redo. This also restores an entry
                                // that was deleted before the action was recorded.
                                zipArchive.UpdateEntry(oldImageName.ImageFileName, MImage.Resize(oldImageName.Image, 410, 240).ToStream(System.Drawing.Imaging.ImageFormat.Jpeg));
                                headerForm.HeaderStep.Image = oldImageName;
                            }
                            else
                            {
                                headerForm.HeaderStep.Image = null;
                            }
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    MLogger.WriteError($"Error restoring autotest properties! Reason: {ex.Message}");
                    return false;
                }
                finally
                {
                    template.Modified = true;
                    aTView.Refresh();
                }
            };

            // Redo receives the tuple and undo the plain path. Both values are fixed when the
            // action is created, so every redo or undo replays the same paths.
            var action = new UserActionWithSavedValues<Tuple<string, FileInfo>, string>(new Tuple<string, FileInfo>(newImagePath, newImageFileInfo), newImagePath, redoTask, undoTask);
            userActionManager.Do(action);
        }
    }
}
