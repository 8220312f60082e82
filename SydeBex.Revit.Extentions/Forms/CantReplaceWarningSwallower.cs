using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace SydeBex.Revit.Extentions.Forms
{
	// Подавляет новое окно с сообщением об ошибке, которое в 2023 году появляется почему-то при загрузке
	// семейств в существующие файлы проектов. При этом семейство загружается нормально, как и должно было бы быть
	// в предыдущих версиях.
	public class CantReplaceWarningSwallower : IFailuresPreprocessor
	{
		// Обработчик ошибки. Игнорируем ошибку, чтобы после подавления всплывающего окна код мог отработать дальше
		public FailureProcessingResult PreprocessFailures( FailuresAccessor failuresAccessor )
		{
			IList<FailureMessageAccessor> fail_list_base = failuresAccessor.GetFailureMessages();

			foreach(FailureMessageAccessor fmAccessor in fail_list_base)
			{
				// A failure that has already had three or more resolution types attempted is
				// treated as unresolvable. The first such failure rolls back the whole
				// transaction, and later messages are not examined.
				if(failuresAccessor.GetAttemptedResolutionTypes( fmAccessor ).Count >= 3)
				{
					TaskDialog.Show( "Error", "Cannot resolve failures - transaction will be rolled back." );
					return FailureProcessingResult.ProceedWithRollBack;
				}
				else if(fmAccessor.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
				{
					// The family-type failure rolls back silently, with no dialog shown to the
					// user.
					return FailureProcessingResult.ProceedWithRollBack;
				}
			}

			// When the list is empty or nothing matches, Revit carries on with its default failure
			// processing.
			return FailureProcessingResult.Continue;
		}
	}
}
