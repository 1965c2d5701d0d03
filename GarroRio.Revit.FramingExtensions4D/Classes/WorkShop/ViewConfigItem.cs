using GarroRio.ElementUtils;
using GarroRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using GarroRio.Revit.FramingExtensions4D.Resources.ML;
using GarroRio.WorkshopDrawings.Assembly.Log;
using Autodesk.Revit.DB;
using System;

namespace GarroRio.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// Holds the view-renaming helper for assembly workshop drawings; the view name is always built
    /// as viewNamePrefix + name.
    /// </summary>
    public class ViewConfigItem
    {
        /// <summary>
        /// به ویو نام متن پاس شده را ست مینماید. درصورت موفقیت مقدار صحیح بر میگرداند
        /// و اگر view تهی و یا نام ست نشده باشد بدون تلاش برای ست مقدار صحیح بر میگرداند
        /// </summary>
        /// <param name="tryToSetOtherNameIfFailedToSetPassedOne">اگر باشد در صورت شکست در ست نام
        /// منحصر به فرد دیگری از ردیف ۱ به بعد ست میکند تا ست شود</param>
        public bool SetViewName(View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            // Any other exception is swallowed and reported as failure.
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string candidateName = name;
                        string baseName = candidateName;//مثال bc1 
                        // Trailing digits are stripped so numbered alternatives replace an
                        // existing number instead of appending to it, e.g. "bc1" gives the base
                        // "bc".
                        while (baseName.Length > 0 && Char.IsDigit(baseName[baseName.Length - 1]))
                            baseName = baseName.Substring(0, baseName.Length - 1);//مثال bc
                        // Stops after 50 attempts, leaving whatever name the view last accepted.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + candidateName);
                                if (view.GetViewName() == viewNamePrefix + candidateName)
                                    break;
                                // Adds one space before the number when the base does not already
                                // end in one, e.g. "bc" gives "bc 1", "bc 2", and so on.
                                if (baseName.Length > 0 && baseName[baseName.Length - 1] != ' ') baseName += " ";
                                candidateName = baseName + i;
                            }
                            catch
                            {
                                // A failed set throws, and the next try uses the unstripped name
                                // plus the counter, e.g. "bc1" gives "bc11".
                                candidateName = name + i;
                            }
                        }
                    }
                    else
                    {
                        // A taken name throws; the check below reports it.
                        try { view.SetViewName(viewNamePrefix + name); } catch { }
                    }

                    // Success means the view ends up with exactly the requested name, so a
                    // numbered alternative applied by the retry loop still logs a warning and
                    // returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Warning, view,
                              string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }
            }
            catch { return false; }
            return true;
        }
    }
}
