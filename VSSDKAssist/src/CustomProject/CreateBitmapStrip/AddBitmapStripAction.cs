/*
 * Builds a bitmap strip image from the file names in IconInfoList, saves it to a temporary file,
 * and copies that file into the project as BitmapFileName under InputProjectItem. It runs two
 * nested actions in that order, giving each this action's Site, and exposes the added item through
 * ProjectItem.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Services;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;
using VSSDKAssist.Assets.Actions.VisualStudio;
using VSSDKAssist.Recipes.Common.Actions;
using System.IO;
using VSSDKAssist.Assets.Actions.Base;

namespace VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip
{
	public class AddBitmapStripAction : ActionBase
	{
		[Input(Required = true)]
		public List<IconInfo> IconInfoList { get; set; }

		[Input(Required = true)]
		public String BitmapFileName { get; set; }

		[Input(Required = true)]
		public ProjectItem InputProjectItem { get; set; }

		[Output()]
		public ProjectItem ProjectItem { get; set; }

		/// <summary>
		/// Generates the bitmap strip from the icons, and adds it to the input
		/// project item.
		/// </summary>
		protected override void OnExecute()
		{
			// GetTempFileName creates an empty file on disk; the strip is saved over it, and it
			// then serves as the source file for the copy into the project.
			String tempFile = Path.GetTempFileName();
						
			// Create the bitmap strip and save it
			using (CreateBitmapStripAction createBitmapStripAction = new CreateBitmapStripAction())
			{
				createBitmapStripAction.Site = this.Site;
				createBitmapStripAction.IconList = GetIconList();
				createBitmapStripAction.Execute();
				createBitmapStripAction.Bitmap.Save(tempFile);
			}		


			// Add this bitmap strip to the project
			using (AddItemFromFileToProjectItemAction addItemFromFileToProjectItemAction = 
				new AddItemFromFileToProjectItemAction())
			{
				addItemFromFileToProjectItemAction.Site = this.Site;
				addItemFromFileToProjectItemAction.SourceFileName = tempFile;
				addItemFromFileToProjectItemAction.TargetFileName = BitmapFileName;
				addItemFromFileToProjectItemAction.InputProjectItem = this.InputProjectItem;
				addItemFromFileToProjectItemAction.Execute();

				ProjectItem = addItemFromFileToProjectItemAction.ProjectItem;
			}

			// The temporary file is deleted only after the add action has used it; if either
			// action throws, this line is never reached and the file stays on disk.
			File.Delete(tempFile);
		}

		/// <summary>
		/// Undo does nothing, so the added project item stays in the project.
		/// </summary>
		protected override void OnUndo()
		{

		}

		/// <summary>
		/// Reduces IconInfoList to its file names, in the same order, because the strip action
		/// takes a plain list of paths.
		/// </summary>
		private List<string> GetIconList()
		{
			List<string> iconList = new List<string>();
			foreach (IconInfo iconInfo in IconInfoList)
			{
				iconList.Add(iconInfo.FileName);
			}

			return iconList;
		}
	}
}
