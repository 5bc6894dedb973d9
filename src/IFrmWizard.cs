/*
 * Contract for a wizard page: field validation, its panel, description.
 */
using System;
using System.Windows.Forms;

namespace AlneNo.SmartBatch.SbAdmin
{
    public interface IFrmWizard
    {
        Boolean ValidateFields();

        Panel PanelWiz { get; }
        String Description { get; }
    }
}
