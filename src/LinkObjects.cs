/*
 * Holds two linked objects and two text labels for the link; the constructor sets both objects
 * together, while the labels start as empty strings and are set afterwards through their
 * properties.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
    /// <summary>
    /// Captures the two objects being linked, as well as the labels
    /// that will be used to display the link between the two objects.
    /// </summary>
    internal class LinkObjects
    {
        /// <summary>
        /// Neither object is checked for null, and either one can be replaced later through its
        /// setter.
        /// </summary>
        internal LinkObjects(object fromObject, object toObject)
        {
            FromObject = fromObject;
            ToObject = toObject;
        }
        private object fromObject;
        internal object FromObject
        {
            get
            {
                return fromObject;
            }
            set
            {
                fromObject = value;
            }
        }
        private object toObject;
        internal object ToObject
        {
            get
            {
                return toObject;
            }
            set
            {
                toObject = value;
            }
        }
        private string linkToText = string.Empty;
        /// <summary>
        /// Backed by linkFromText, declared further down, not by the linkToText field just above.
        /// </summary>
        internal string LinkFromText
        {
            get
            {
                return linkFromText;
            }
            set
            {
                linkFromText = value;
            }
        }
        private string linkFromText = string.Empty;
        internal string LinkToText
        {
            get
            {
                return linkToText;
            }
            set
            {
                linkToText = value;
            }
        }
    }
}
