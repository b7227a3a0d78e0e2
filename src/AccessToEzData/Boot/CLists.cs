/*
 * Keeps open forms in a CollectionBase list; a lookup by form Name returns the first match or
 * null, and removing a form that is absent does nothing.
 */
using EZCommon;
using System.Collections;
using System.Windows.Forms;

namespace SybeLix
{
	public class FormsCollection : CollectionBase
	{
		public Form Add(Form FormObject)
		{
			List.Add(FormObject);
			return FormObject;
		}

		public void Remove(Form FormObject)
		{
			if (List.Contains(FormObject))
			{
				List.Remove(FormObject);
			}
		}

		// Returns the form if exists or null
		public Form IsFormOpen(string sFormName)
		{
			foreach (Form f in this)
			{
				if (sFormName == f.Name)
				{
					return f;
				}
			}

			return null;
		}
  }

}
