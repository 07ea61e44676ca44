/*
 * Fetches appointments whose dates fall between two bounds through a business-services object
 * built by the service factory. Any failure is shown to the user as a translated message box, and
 * the caller then gets an empty list. InsertList appends one list onto another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entities;
using SupportLibrary.Forms;
using Communication;
using ISevicesLib.Factories;
using AppcationExceptions;
using Translator;
using CommonVariables;
using Communication.Commons.Defines;


namespace ExamineManager.Commons.Data
{
    public class AppointmentDataManager
    {
        public IList<AppointmentEntity> SelectAppointment(DateTime from, DateTime to)
        {
            AbstractServiceFactory ServiceFactory = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices Iservice = ServiceFactory.CreateBusinessServices();
            try
            {
                return Iservice.SelectAppointmentByDate(from, to);
            }
            catch (CommonException e)
            {
                // Known application errors are translated for display; any other exception gets
                // the generic unknown-error text. Neither is rethrown.
                ExMessageBox.Show(ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached only after a caught exception, so a failed query gives callers a new empty
            // list.
            return new List<AppointmentEntity>();
         }

        private IList<AppointmentEntity> InsertList(IList<AppointmentEntity> root, IList<AppointmentEntity> listSource)
        {
            // A null root becomes a new list. The same root object is changed in place and
            // returned, keeping order and duplicates.
            if (root == null) root = new List<AppointmentEntity>();
            if (listSource == null) return root;
            for (int i = 0; i < listSource.Count; i++)
            {
                root.Add(listSource[i]);
            }
            return root;
        }


    }
}
