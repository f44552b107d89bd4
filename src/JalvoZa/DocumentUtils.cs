using ARComponentDll;

namespace JalvoZa
{
	internal static class DocumentUtils
	{
		/// <summary>
		/// Either high-quality or editing print permission is enough to allow printing.
		/// </summary>
		public static bool IsPrintingPermitted(this Document doc)
		{
			// Printing is permitted only when we are in editing or high fidelity mode.
			return doc.IsOperationPermitted(ARComponentDll.PermReqObj.documentOpen, ARComponentDll.PermReqOpr.printingOpenHigh, false) ||
					doc.IsOperationPermitted(ARComponentDll.PermReqObj.documentOpen, ARComponentDll.PermReqOpr.printingOpenEditing, false);
		}

		public static bool IsCommentCreationPermitted(this Document doc)
		{
			return doc.IsOperationPermitted(ARComponentDll.PermReqObj.documentComment, ARComponentDll.PermReqOpr.commentCreate, false);
		}
	}
}
