namespace AvPurplePen
{
    using System.Globalization;
    using System.Resources;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   This part holds the resource manager and the strings that views read with x:Static
    ///   but no other part defines.
    /// </summary>
    public partial class UIText
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class; the {Localize} markup
        ///   extension reads it too.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("AvPurplePen.UIText", typeof(UIText).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for lookups through this class;
        ///   null (the default) follows the UI culture Program sets at start.
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Returns the string "Only {0} in this course".
        /// </summary>
        public static string AddTextLine_comboBoxCourses_Items1
        {
            get
            {
                return ResourceManager.GetString("AddTextLine_comboBoxCourses_Items1", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Above {0}".
        /// </summary>
        public static string AddTextLine_comboBoxPosition_Items
        {
            get
            {
                return ResourceManager.GetString("AddTextLine_comboBoxPosition_Items", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Below {0}".
        /// </summary>
        public static string AddTextLine_comboBoxPosition_Items1
        {
            get
            {
                return ResourceManager.GetString("AddTextLine_comboBoxPosition_Items1", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Cancel".
        /// </summary>
        public static string CancelButton
        {
            get
            {
                return ResourceManager.GetString("CancelButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "New code".
        /// </summary>
        public static string ChangeAllCodes_NewCode_HeaderText
        {
            get
            {
                return ResourceManager.GetString("ChangeAllCodes_NewCode_HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Old code".
        /// </summary>
        public static string ChangeAllCodes_OldCode_HeaderText
        {
            get
            {
                return ResourceManager.GetString("ChangeAllCodes_OldCode_HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Course".
        /// </summary>
        public static string CourseLoad_CourseName_HeaderText
        {
            get
            {
                return ResourceManager.GetString("CourseLoad_CourseName_HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Returns the string "Load".
        /// </summary>
        public static string CourseLoad_Load_HeaderText
        {
            get
            {
                return ResourceManager.GetString("CourseLoad_Load_HeaderText", resourceCulture);
            }
        }
    }
}
