/*
 * Renames a Revit view to a prefix plus a requested name. If asked, it retries with numbered
 * variants when the view does not take the name. It logs a localized warning to the assembly error
 * log when the final name differs or an exception escapes. It returns true when it succeeds, or
 * when the view is null or the combined name is blank.
 */
using Autodesk.Revit.DB;
using CybeVel.ElementUtils;
using CybeVel.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using CybeVel.Revit.FramingExtensions4D.Resources.ML;
using CybeVel.WorkshopDrawings.Assembly.Log;
using System.Text;

namespace CybeVel.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    // если устанавливаем новое имя, а имя получилось старым - возможно данное имя уже занято
                    // пробуем присвоить имя с добавлением цифровых обозначений
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string name1 = name;

                        string leftPart = name1;

                        // Strips trailing digits but keeps at least one character, so "Plan 12"
                        // becomes "Plan " and "12" becomes "1".
                        while (leftPart.Length > 1 && char.IsDigit(leftPart[leftPart.Length - 1]))
                            leftPart = leftPart.Substring(0, leftPart.Length - 1);

                        // Tries at most 50 names. For example, "Plan 12" is tried first, then
                        // "Plan 1", "Plan 2" and so on, stopping as soon as the view reports the
                        // attempted name.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + name1);
                                if (view.GetViewName() == viewNamePrefix + name1)
                                    break;

                                // пробел добавляем если в его отсутсвии последний символ является цифрой (ИОЛ 300 1 - будет 300 11 без добавления)
                                if (leftPart[leftPart.Length - 1] != ' ')
                                    leftPart += " ";

                                name1 = leftPart + i.ToString();
                            }
                            catch
                            {
                                // If a rename throws, the next candidate is the untrimmed name
                                // with the counter appended and no space added.
                                name1 = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }

                    // Checks success against the prefix plus the requested name, not against any
                    // numbered variant.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.RecreatedAssembly, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));

                        return false;
                    }
                }
            }
            catch
            {
                // Any exception, including one from the single-attempt branch, is logged when
                // allowed and reported as false.
                if (addErrorsToLog)
                    AssemblyErrorLoger.Log(ReportItemType.RecreatedAssembly, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));

                return false;
            }

            return true;
        }
    }
}
