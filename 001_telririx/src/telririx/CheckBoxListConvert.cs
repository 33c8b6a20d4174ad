/*
 * Supplies a property-grid drop-down of CheckBoxList IDs: for a designer context it collects the
 * ID of each CheckBoxList component in the design container and offers them as standard string
 * values.
 */
namespace telririx
{
    using System;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml.Linq;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections.Generic;

    public class CheckBoxListConvert : StringConverter
    {
        /// <summary>
        /// Returning true makes the designer show the list; exclusivity is not overridden, so a
        /// value outside the list can still be typed.
        /// </summary>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            ArrayList arrayList = new ArrayList();
            // The foreach casts each component to Control, and context must carry a container for
            // the lookup to run.
            foreach (Control tempControl in context.Container.Components)
            {
                try
                {
                    // An exact type match is required, so subclasses of CheckBoxList such as
                    // CodeListCheckBoxList are not offered.
                    if (object.ReferenceEquals(tempControl.GetType(), typeof(CheckBoxList)))
                    {
                        //Remove _ctl when it's the first letter
                        if (tempControl.ID.StartsWith("_ctl"))
                        {
                            arrayList.Add(tempControl.ID.Remove(1, tempControl.ID.ToString().IndexOf('_', 1) + 1));
                        }
                        else
                        {
                            arrayList.Add(tempControl.ID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return new TypeConverter.StandardValuesCollection(arrayList);
        }
    }
}
