using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.Plugins;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class DeleteContacts
    {

        // Creates a new deletecontact object.
        public DeleteContacts()
        {
        }


        /// <summary>
        /// Use this method to check if any of the plugins cancels the delete contact process.  Returns DeletedContactDetails object
        /// that contains detailed information about the execution of this method.
        /// </summary>
        public DeletedContactDetails DeleteContact(int ContactId)
        {
            Microsoft.VisualBasic.Collection PlugIns = default(Microsoft.VisualBasic.Collection);
            RecentActivity Recentt = null;

            //DETAILED RESULT. Contains all the information to be returned for this delete methd.
            var dtlResult = new DeletedContactDetails();

            try
            {
                // Saving Deleted evnts Applets in to PlugIn Collection.
                PlugIns = new Microsoft.VisualBasic.Collection();
                if (LocalSettings.HomePageApplets["MYOB.CSSInterface.DeleteEntity"] != null)
                {
                    foreach (System.Collections.DictionaryEntry Entry in (System.Collections.DictionaryBase)LocalSettings.HomePageApplets["MYOB.CSSInterface.DeleteEntity"])
                    {
                        try
                        {
                            var aPlugIn = (PlugIn)Entry.Value;
                            var entityListener = (DeleteEntity)aPlugIn.CreateInstance();
                            if (entityListener == null)
                                continue;

                            if (entityListener.EntityType == EntityType.cliEntityContact)
                            {
                                var eCSSCancel = new CSSDeletingEventArgs(ContactId, EntityType.cliEntityContact, DeleteType.cliDeleteWorkspace);
                                entityListener.FireDeleting(this, eCSSCancel);
                                // User prevents the DeleteContact method from executiuon
                                if (eCSSCancel.Cancel)
                                {
                                    var attr = (AssemblyProductAttribute)entityListener.GetType().Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false).FirstOrDefault();
                                    dtlResult.CancelledProductName = attr?.Product;
                                    if (Strings.Len(dtlResult.CancelledProductName) == 0)
                                        dtlResult.CancelledProductName = entityListener.GetType().Assembly.GetName().Name;

                                    if (eCSSCancel.CancelMessage == null)
                                        dtlResult.CancelledMessage = string.Empty;
                                    else
                                        dtlResult.CancelledMessage = eCSSCancel.CancelMessage;

                                    dtlResult.DeletedContact = false;
                                    dtlResult.ReasonFailed = modEnums.DeleteContacts.FailureReasons.Cancelled;
                                    return dtlResult;
                                }

                                //INSTANTIATING listners and saving them to the collection for later use
                                PlugIns.Add(entityListener);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                foreach (DeleteEntity Li in PlugIns)
                {
                    try
                    {
                        Li.Delete(ContactId, EntityType.cliEntityContact, DeleteType.cliDeleteWorkspace);
                    }
                    catch (Exception ex)
                    {
                        // Error occurred while attempting to Delet.
                    }
                }


                // '*** SERVER ADDED CODE ***
                try
                {
                    MYOB.Central.WS.WebServices.Client.DeleteContact(LocalSettings.ConnectionStringKey, ContactId);
                    dtlResult.DeletedContact = true;
                }
                catch (Exception ex)
                {
                    dtlResult.DeletedContact = false;
                    dtlResult.ReasonFailed = modEnums.DeleteContacts.FailureReasons.DeleteContactOnServerFailed;
                    dtlResult.ExceptionType = ex.GetType().FullName;
                    dtlResult.ExceptionSource = ex.Source;
                    dtlResult.ExceptionMessage = ex.Message;
                    return dtlResult;
                }


                // *** CALLING DELETED EVENTS AFTER DELETING Cutomer FROM server DB ***
                foreach (DeleteEntity Li in PlugIns)
                {
                    try
                    {
                        var eCSSDeleted = new CSSDeletedEventArgs(ContactId, EntityType.cliEntityContact, DeleteType.cliDeleteWorkspace);
                        Li.FireDeleted(this, eCSSDeleted);
                    }
                    catch (Exception ex)
                    {
                        // Error occurred while attempting to Delet.
                    }
                }


                // *** DELETING CONTACT FROM MRU LIST ***
                Recentt = new RecentActivity();
                try
                {
                    Recentt.Remove(ContactId, MRUItemType.cliItemTypeContact, "");
                    Recentt = null;
                }
                catch (Exception ex)
                {
                    dtlResult.DeleteRecentActivityFailed = true;
                    dtlResult.ExceptionType = ex.GetType().FullName;
                    dtlResult.ExceptionSource = ex.Source;
                    dtlResult.ExceptionMessage = ex.Message;
                }

                // Delete done with Success if the function DeleteContact reaches the point of return sentence.
                return dtlResult;
            }
            catch (Exception ex)
            {
                dtlResult.DeletedContact = false;
                dtlResult.ReasonFailed = modEnums.DeleteContacts.FailureReasons.UnexpectedError;
                dtlResult.ExceptionType = ex.GetType().FullName;
                dtlResult.ExceptionSource = ex.Source;
                dtlResult.ExceptionMessage = ex.Message;
                return dtlResult;
            }
        }
    }
}
