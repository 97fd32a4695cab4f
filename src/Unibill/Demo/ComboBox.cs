/*
 * Demo combo box state whose static fields are shared by every instance.
 */
using UnityEngine;

namespace Unibill.Demo {
	public class ComboBox{
		static int useControlID = -1;
		bool isClickedComboButton = false;
		
		int selectedItemIndex = 0;
		
		static bool forceToUnShow = false;
		
		public ComboBox () {
		}
	}
}
