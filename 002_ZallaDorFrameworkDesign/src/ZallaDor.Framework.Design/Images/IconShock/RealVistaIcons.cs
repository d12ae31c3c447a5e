/*
 * Groups icon images from three resource sets (normal, disabled and hot) into fixed-size mapping
 * objects, so callers pick an icon by state, size and meaning instead of by resource name. The
 * outer class builds one instance of each nested mapping when it is constructed. It hands these
 * out through internal properties typed as ICommonImages or IMessageBoxImages, so reading
 * Hot24.Add, for example, ends at ResourcesISRVHot.add_24. Each nested size class overrides
 * members of RealVistaIconsMappings with getters that return the resource property whose suffix
 * matches the class's size. Nothing is cached in this code, so every read goes back to the
 * resource class. No call order is needed, because all mappings exist as soon as the outer object
 * is built.
 */
using System.Drawing;

namespace ZallaDor.Framework.Design.Images.IconShock
{
	/// <summary>
	/// Holds one instance of every nested mapping, eleven in all: three normal, three disabled,
	/// three hot and two message box. The field initializers run during construction, so each
	/// accessor below returns the same object for the life of this instance and never returns null.
	/// </summary>
	public class RealVistaIcons
	{
		/// <summary>
		/// The field has the concrete nested type but is handed out as ICommonImages. That
		/// conversion compiles only because the base chain of RealVistaIconsMappings implements
		/// ICommonImages, so changing the base class of a size class can break these accessors.
		/// </summary>
		private RealVistaIconsNormal16 m_normal16 =
			new RealVistaIconsNormal16();
		/// <summary>
		/// The accessor is internal, so only code in this assembly reaches the shared instance
		/// through it. The nested class itself is public and can still be constructed separately
		/// elsewhere.
		/// </summary>
		internal ICommonImages Normal16 { get { return m_normal16; } }
		/// <summary>
		/// Choosing a size means choosing a property: Normal16, Normal24 and Normal32 differ only
		/// in the numeric suffix of the resource names their getters read.
		/// </summary>
		private RealVistaIconsNormal24 m_normal24 =
			new RealVistaIconsNormal24();
		/// <summary>
		/// Returns the 24-suffix normal mapping; for example, Normal24.Folder resolves to
		/// ResourcesISRVNormal.folder_24.
		/// </summary>
		internal ICommonImages Normal24 { get { return m_normal24; } }
		private RealVistaIconsNormal32 m_normal32 =
			new RealVistaIconsNormal32();
		/// <summary>
		/// Largest of the three common sizes; Normal32.Gear resolves to
		/// ResourcesISRVNormal.gear_32.
		/// </summary>
		internal ICommonImages Normal32 { get { return m_normal32; } }


		/// <summary>
		/// The disabled trio mirrors the normal trio member for member but reads
		/// ResourcesISRVDisabled, except for CheckProcessState and Finish, which the nested classes
		/// take from the hot set.
		/// </summary>
		private RealVistaIconsDisabled16 m_Disabled16 =
			new RealVistaIconsDisabled16();
		/// <summary>
		/// Returns the 16-suffix disabled mapping; Disabled16.Delete resolves to
		/// ResourcesISRVDisabled.delete_16.
		/// </summary>
		internal ICommonImages Disabled16 { get { return m_Disabled16; } }
		private RealVistaIconsDisabled24 m_Disabled24 =
			new RealVistaIconsDisabled24();
		internal ICommonImages Disabled24 { get { return m_Disabled24; } }
		private RealVistaIconsDisabled32 m_Disabled32 =
			new RealVistaIconsDisabled32();
		/// <summary>
		/// Disabled32.Printer resolves to ResourcesISRVDisabled.printer_32, following the same
		/// name-plus-suffix rule as the normal and hot classes.
		/// </summary>
		internal ICommonImages Disabled32 { get { return m_Disabled32; } }


		/// <summary>
		/// The hot trio is the only group whose getters all read one resource class,
		/// ResourcesISRVHot, with no members borrowed from another set.
		/// </summary>
		private RealVistaIconsHot16 m_Hot16 =
			new RealVistaIconsHot16();
		/// <summary>
		/// Returns the 16-suffix hot mapping; Hot16.Home resolves to ResourcesISRVHot.home_16.
		/// </summary>
		internal ICommonImages Hot16 { get { return m_Hot16; } }
		private RealVistaIconsHot24 m_Hot24 =
			new RealVistaIconsHot24();
		internal ICommonImages Hot24 { get { return m_Hot24; } }
		private RealVistaIconsHot32 m_Hot32 =
			new RealVistaIconsHot32();
		/// <summary>
		/// Hot32.Info resolves to ResourcesISRVHot.info_32.
		/// </summary>
		internal ICommonImages Hot32 { get { return m_Hot32; } }



		/// <summary>
		/// Message box mappings implement IMessageBoxImages directly instead of deriving from
		/// RealVistaIconsMappings, so they expose only the six dialog images and none of the common
		/// icon members.
		/// </summary>
		private RealVistaIconsMessageBox64 m_mb64 =
			new RealVistaIconsMessageBox64();
		/// <summary>
		/// Only the normal resource set backs the message box images; there is no disabled or hot
		/// variant at the 64 or 72 suffix in this class.
		/// </summary>
		internal IMessageBoxImages MessageBox64 { get { return m_mb64; } }
		private RealVistaIconsMessageBox72 m_mb72 =
			new RealVistaIconsMessageBox72();
		/// <summary>
		/// Same six meanings as MessageBox64, read at the 72 suffix; MessageBox72.Information
		/// resolves to ResourcesISRVNormal.info_72.
		/// </summary>
		internal IMessageBoxImages MessageBox72 { get { return m_mb72; } }
		

		/// <summary>
		/// Every getter here reads ResourcesISRVHot with the _16 suffix. That includes
		/// CheckProcessState and Finish, whose same resources the Normal16 and Disabled16 classes
		/// also return.
		/// </summary>
		public class RealVistaIconsHot16 : RealVistaIconsMappings
		{
			/// <summary>
			/// Each override is a plain pass-through to a resource property with no null check or
			/// fallback, so whatever the resource class returns reaches the caller unchanged.
			/// </summary>
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVHot.add_16; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVHot.check_mark_16; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVHot.close_16; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVHot.cross_16; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVHot.delete_16; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVHot.diskette_16; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVHot.document_16; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVHot.door_16; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVHot.edit_16; }
			}
			/// <summary>
			/// The File and Document members read separate resources (file_16 and document_16), so
			/// the two are not interchangeable even though both stand for a file.
			/// </summary>
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVHot.file_16; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVHot.folder_16; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVHot.gear_16; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVHot.help_16; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVHot.home_16; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVHot.info_16; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVHot.printer_16; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVHot.process_16; }
			}
			/// <summary>
			/// Refresh and Reload are kept apart and map to refresh_16 and reload_16 respectively;
			/// swapping them would change which image callers show without any compile error.
			/// </summary>
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVHot.refresh_16; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVHot.reload_16; }
			}
			public override System.Drawing.Image Warning
			{
				// The resource name is plural (warnings_16) while the property is singular. The
				// same plural name is used in all nine size and state classes and in both message
				// box classes, so renaming that resource touches eleven getters.
				get { return Design.Properties.ResourcesISRVHot.warnings_16; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVHot.world_16; }
			}
			public override System.Drawing.Image WorldUpload
			{
				// The resource name joins two words with an underscore before the size suffix,
				// world_upload plus _16. Its 24 and 32 counterparts keep that pattern, giving
				// world_upload_24 and world_upload_32.
				get { return Design.Properties.ResourcesISRVHot.world_upload_16; }
			}


			/// <summary>
			/// Clipboard, Cut, Copy and Paste follow the same name-plus-suffix pattern as the
			/// members above. A member added to the base mapping has to be overridden in each of
			/// the nine derived classes to keep every size and state consistent.
			/// </summary>
			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVHot.clipboard_16; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVHot.cut_16; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVHot.copy_16; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVHot.paste_16; }
			}

			/// <summary>
			/// Backed by the restore_settings resource rather than one named after the property, so
			/// searching the resources by property name will not find the image.
			/// </summary>
			public override System.Drawing.Image CheckProcessState
			{
				get { return Design.Properties.ResourcesISRVHot.restore_settings_16; }
			}
			/// <summary>
			/// Like CheckProcessState, the resource name differs from the property name. The
			/// pairing with checkered_flag holds at every size and in every state class.
			/// </summary>
			public override System.Drawing.Image Finish
			{
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_16; }
			}
			/// <summary>
			/// Palette resources back Skin in all three states. Unlike CheckProcessState and
			/// Finish, the normal and disabled classes read their own resource set for this member.
			/// </summary>
			public override System.Drawing.Image Skin
			{
				get { return Design.Properties.ResourcesISRVHot.palette_16; }
			}
		}
		/// <summary>
		/// Same mapping as the 16-suffix hot class with each suffix changed to _24; for example,
		/// Hot24.Reload returns ResourcesISRVHot.reload_24.
		/// </summary>
		public class RealVistaIconsHot24 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVHot.add_24; }
			}
			/// <summary>
			/// The property is CheckMark and the resource is check_mark_24. The underscore is part
			/// of the resource name, not a separator for the size.
			/// </summary>
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVHot.check_mark_24; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVHot.close_24; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVHot.cross_24; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVHot.delete_24; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVHot.diskette_24; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVHot.document_24; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVHot.door_24; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVHot.edit_24; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVHot.file_24; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVHot.folder_24; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVHot.gear_24; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVHot.help_24; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVHot.home_24; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVHot.info_24; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVHot.printer_24; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVHot.process_24; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVHot.refresh_24; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVHot.reload_24; }
			}
			public override System.Drawing.Image Warning
			{
				// Warning again reads the plural warnings resource, here warnings_24.
				get { return Design.Properties.ResourcesISRVHot.warnings_24; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVHot.world_24; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVHot.world_upload_24; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVHot.clipboard_24; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVHot.cut_24; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVHot.copy_24; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVHot.paste_24; }
			}

			public override System.Drawing.Image CheckProcessState
			{
				// The hot 24 restore_settings image is also what Normal24 and Disabled24 return
				// for CheckProcessState, so all three 24-suffix mappings yield images from the
				// same resource property.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_24; }
			}
			public override System.Drawing.Image Finish
			{
				// Finish at the 24 suffix is shared across states in the same way, through
				// ResourcesISRVHot.checkered_flag_24.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_24; }
			}
			public override System.Drawing.Image Skin
			{
				get { return Design.Properties.ResourcesISRVHot.palette_24; }
			}
		}
		/// <summary>
		/// Hot mapping at the 32 suffix; Hot32.Cut returns ResourcesISRVHot.cut_32.
		/// </summary>
		public class RealVistaIconsHot32 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVHot.add_32; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVHot.check_mark_32; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVHot.close_32; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVHot.cross_32; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVHot.delete_32; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVHot.diskette_32; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVHot.document_32; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVHot.door_32; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVHot.edit_32; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVHot.file_32; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVHot.folder_32; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVHot.gear_32; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVHot.help_32; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVHot.home_32; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVHot.info_32; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVHot.printer_32; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVHot.process_32; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVHot.refresh_32; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVHot.reload_32; }
			}
			public override System.Drawing.Image Warning
			{
				get { return Design.Properties.ResourcesISRVHot.warnings_32; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVHot.world_32; }
			}
			public override System.Drawing.Image WorldUpload
			{
				// The largest hot size keeps the world_upload naming, resolving to
				// world_upload_32.
				get { return Design.Properties.ResourcesISRVHot.world_upload_32; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVHot.clipboard_32; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVHot.cut_32; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVHot.copy_32; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVHot.paste_32; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Read by Hot32, Normal32 and Disabled32 alike for CheckProcessState.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_32; }
			}
			public override System.Drawing.Image Finish
			{
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_32; }
			}
			public override System.Drawing.Image Skin
			{
				// Skin at this size comes from the hot palette_32. The 32-suffix normal and
				// disabled classes read palette_32 from their own sets instead.
				get { return Design.Properties.ResourcesISRVHot.palette_32; }
			}
		}
		
		/// <summary>
		/// Reads ResourcesISRVDisabled for every member except two: CheckProcessState and Finish
		/// read ResourcesISRVHot. As a result, Disabled16 and Hot16 return images from the same
		/// resource property for those two.
		/// </summary>
		public class RealVistaIconsDisabled16 : RealVistaIconsMappings
		{
			/// <summary>
			/// As in the other size classes, the getter takes the resource name and appends the
			/// class's suffix; here add becomes ResourcesISRVDisabled.add_16.
			/// </summary>
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVDisabled.add_16; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVDisabled.check_mark_16; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVDisabled.close_16; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVDisabled.cross_16; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVDisabled.delete_16; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVDisabled.diskette_16; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVDisabled.document_16; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVDisabled.door_16; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVDisabled.edit_16; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVDisabled.file_16; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVDisabled.folder_16; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVDisabled.gear_16; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVDisabled.help_16; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVDisabled.home_16; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVDisabled.info_16; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVDisabled.printer_16; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVDisabled.process_16; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVDisabled.refresh_16; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVDisabled.reload_16; }
			}
			public override System.Drawing.Image Warning
			{
				// The disabled set keeps the plural warnings_16 name as well, so all three states
				// stay aligned on the same resource name.
				get { return Design.Properties.ResourcesISRVDisabled.warnings_16; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_16; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_upload_16; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVDisabled.clipboard_16; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVDisabled.cut_16; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVDisabled.copy_16; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVDisabled.paste_16; }
			}


			/// <summary>
			/// Taken from the hot set, not the disabled one. Disabled16.CheckProcessState and
			/// Hot16.CheckProcessState therefore both end at ResourcesISRVHot.restore_settings_16.
			/// </summary>
			public override System.Drawing.Image CheckProcessState
			{
				get { return Design.Properties.ResourcesISRVHot.restore_settings_16; }
			}
			public override System.Drawing.Image Finish
			{
				// Finish also comes from the hot set, ResourcesISRVHot.checkered_flag_16.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_16; }
			}
			public override System.Drawing.Image Skin
			{
				// Skin switches back to the disabled set, so within this class only two members
				// cross over to another resource class.
				get { return Design.Properties.ResourcesISRVDisabled.palette_16; }
			}
		}
		/// <summary>
		/// Disabled mapping at the 24 suffix, with the same two hot-set exceptions as Disabled16;
		/// Disabled24.Edit returns ResourcesISRVDisabled.edit_24.
		/// </summary>
		public class RealVistaIconsDisabled24 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVDisabled.add_24; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVDisabled.check_mark_24; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVDisabled.close_24; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVDisabled.cross_24; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVDisabled.delete_24; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVDisabled.diskette_24; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVDisabled.document_24; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVDisabled.door_24; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVDisabled.edit_24; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVDisabled.file_24; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVDisabled.folder_24; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVDisabled.gear_24; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVDisabled.help_24; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVDisabled.home_24; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVDisabled.info_24; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVDisabled.printer_24; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVDisabled.process_24; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVDisabled.refresh_24; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVDisabled.reload_24; }
			}
			public override System.Drawing.Image Warning
			{
				get { return Design.Properties.ResourcesISRVDisabled.warnings_24; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_24; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_upload_24; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVDisabled.clipboard_24; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVDisabled.cut_24; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVDisabled.copy_24; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVDisabled.paste_24; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Hot set again: ResourcesISRVHot.restore_settings_24.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_24; }
			}
			public override System.Drawing.Image Finish
			{
				// Hot set: ResourcesISRVHot.checkered_flag_24, the same resource Hot24.Finish
				// returns.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_24; }
			}
			public override System.Drawing.Image Skin
			{
				get { return Design.Properties.ResourcesISRVDisabled.palette_24; }
			}
		}
		/// <summary>
		/// Disabled mapping at the 32 suffix, with the same split: twenty-five members from the
		/// disabled set and two from the hot set.
		/// </summary>
		public class RealVistaIconsDisabled32 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVDisabled.add_32; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVDisabled.check_mark_32; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVDisabled.close_32; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVDisabled.cross_32; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVDisabled.delete_32; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVDisabled.diskette_32; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVDisabled.document_32; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVDisabled.door_32; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVDisabled.edit_32; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVDisabled.file_32; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVDisabled.folder_32; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVDisabled.gear_32; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVDisabled.help_32; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVDisabled.home_32; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVDisabled.info_32; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVDisabled.printer_32; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVDisabled.process_32; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVDisabled.refresh_32; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVDisabled.reload_32; }
			}
			public override System.Drawing.Image Warning
			{
				get { return Design.Properties.ResourcesISRVDisabled.warnings_32; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_32; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVDisabled.world_upload_32; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVDisabled.clipboard_32; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVDisabled.cut_32; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVDisabled.copy_32; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVDisabled.paste_32; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Read from ResourcesISRVHot.restore_settings_32, matching Hot32 and Normal32.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_32; }
			}
			public override System.Drawing.Image Finish
			{
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_32; }
			}
			public override System.Drawing.Image Skin
			{
				// Skin uses the disabled palette_32, unlike the two members just above it.
				get { return Design.Properties.ResourcesISRVDisabled.palette_32; }
			}
		}



		/// <summary>
		/// Maps dialog meanings to normal-set resources at the 64 suffix: Okay to check_mark,
		/// Information to info, Question to help, Warning to warnings, and both error levels to
		/// cross.
		/// </summary>
		public class RealVistaIconsMessageBox64 : IMessageBoxImages
		{
			#region IMessageBoxImages Members

			public Image Okay
			{
				get { return Design.Properties.ResourcesISRVNormal.check_mark_64; }
			}

			public Image Information
			{
				get { return Design.Properties.ResourcesISRVNormal.info_64; }
			}

			public Image Question
			{
				// Question reuses the help image rather than a resource of its own, so it matches
				// the Help member of the common mappings at a larger suffix.
				get { return Design.Properties.ResourcesISRVNormal.help_64; }
			}

			public Image Warning
			{
				get { return Design.Properties.ResourcesISRVNormal.warnings_64; }
			}

			/// <summary>
			/// Error and FatalError both read cross_64, so the two severities show the same image.
			/// </summary>
			public Image Error
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_64; }
			}

			/// <summary>
			/// The same resource as Error; giving FatalError its own image means changing this
			/// getter and its 72-suffix counterpart.
			/// </summary>
			public Image FatalError
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_64; }
			}

			#endregion
		}

		/// <summary>
		/// Same six meanings as the 64-suffix class, each read at the 72 suffix from the normal
		/// set.
		/// </summary>
		public class RealVistaIconsMessageBox72 : IMessageBoxImages
		{
			#region IMessageBoxImages Members

			public Image Okay
			{
				// Okay resolves to ResourcesISRVNormal.check_mark_72, the same resource name that
				// CheckMark uses in the common mappings at a different suffix.
				get { return Design.Properties.ResourcesISRVNormal.check_mark_72; }
			}

			public Image Information
			{
				get { return Design.Properties.ResourcesISRVNormal.info_72; }
			}

			public Image Question
			{
				get { return Design.Properties.ResourcesISRVNormal.help_72; }
			}

			public Image Warning
			{
				get { return Design.Properties.ResourcesISRVNormal.warnings_72; }
			}

			public Image Error
			{
				// Error and FatalError again share one resource, cross_72.
				get { return Design.Properties.ResourcesISRVNormal.cross_72; }
			}

			public Image FatalError
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_72; }
			}

			#endregion
		}
		
		/// <summary>
		/// Normal mapping at the 16 suffix, reading ResourcesISRVNormal for all members except
		/// CheckProcessState and Finish. Those two come from the hot set, just as in Disabled16.
		/// </summary>
		public class RealVistaIconsNormal16 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVNormal.add_16; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVNormal.check_mark_16; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVNormal.close_16; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_16; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVNormal.delete_16; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVNormal.diskette_16; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVNormal.document_16; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVNormal.door_16; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVNormal.edit_16; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVNormal.file_16; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVNormal.folder_16; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVNormal.gear_16; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVNormal.help_16; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVNormal.home_16; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVNormal.info_16; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVNormal.printer_16; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVNormal.process_16; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVNormal.refresh_16; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVNormal.reload_16; }
			}
			public override System.Drawing.Image Warning
			{
				// Normal Warning follows the same plural resource name, warnings_16.
				get { return Design.Properties.ResourcesISRVNormal.warnings_16; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVNormal.world_16; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVNormal.world_upload_16; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVNormal.clipboard_16; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVNormal.cut_16; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVNormal.copy_16; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVNormal.paste_16; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Hot set, not normal: ResourcesISRVHot.restore_settings_16. Normal16, Disabled16
				// and Hot16 therefore all return images from this one resource property for
				// CheckProcessState.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_16; }
			}
			public override System.Drawing.Image Finish
			{
				// Also from the hot set, ResourcesISRVHot.checkered_flag_16.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_16; }
			}
			public override System.Drawing.Image Skin
			{
				// Skin is read from the normal set's own palette_16.
				get { return Design.Properties.ResourcesISRVNormal.palette_16; }
			}
		}
		/// <summary>
		/// Normal mapping at the 24 suffix; Normal24.Paste returns ResourcesISRVNormal.paste_24.
		/// </summary>
		public class RealVistaIconsNormal24 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVNormal.add_24; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVNormal.check_mark_24; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVNormal.close_24; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_24; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVNormal.delete_24; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVNormal.diskette_24; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVNormal.document_24; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVNormal.door_24; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVNormal.edit_24; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVNormal.file_24; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVNormal.folder_24; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVNormal.gear_24; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVNormal.help_24; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVNormal.home_24; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVNormal.info_24; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVNormal.printer_24; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVNormal.process_24; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVNormal.refresh_24; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVNormal.reload_24; }
			}
			public override System.Drawing.Image Warning
			{
				get { return Design.Properties.ResourcesISRVNormal.warnings_24; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVNormal.world_24; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVNormal.world_upload_24; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVNormal.clipboard_24; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVNormal.cut_24; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVNormal.copy_24; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVNormal.paste_24; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Hot set: ResourcesISRVHot.restore_settings_24, shared with the other 24-suffix
				// state classes.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_24; }
			}
			public override System.Drawing.Image Finish
			{
				// Hot set: ResourcesISRVHot.checkered_flag_24.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_24; }
			}
			public override System.Drawing.Image Skin
			{
				get { return Design.Properties.ResourcesISRVNormal.palette_24; }
			}
		}
		/// <summary>
		/// Normal mapping at the 32 suffix, the largest common size. Like the other normal and
		/// disabled classes, it reads two members from the hot set.
		/// </summary>
		public class RealVistaIconsNormal32 : RealVistaIconsMappings
		{
			public override System.Drawing.Image Add
			{
				get { return Design.Properties.ResourcesISRVNormal.add_32; }
			}
			public override System.Drawing.Image CheckMark
			{
				get { return Design.Properties.ResourcesISRVNormal.check_mark_32; }
			}
			public override System.Drawing.Image Close
			{
				get { return Design.Properties.ResourcesISRVNormal.close_32; }
			}
			public override System.Drawing.Image Cross
			{
				get { return Design.Properties.ResourcesISRVNormal.cross_32; }
			}
			public override System.Drawing.Image Delete
			{
				get { return Design.Properties.ResourcesISRVNormal.delete_32; }
			}
			public override System.Drawing.Image Diskette
			{
				get { return Design.Properties.ResourcesISRVNormal.diskette_32; }
			}
			public override System.Drawing.Image Document
			{
				get { return Design.Properties.ResourcesISRVNormal.document_32; }
			}
			public override System.Drawing.Image Door
			{
				get { return Design.Properties.ResourcesISRVNormal.door_32; }
			}
			public override System.Drawing.Image Edit
			{
				get { return Design.Properties.ResourcesISRVNormal.edit_32; }
			}
			public override System.Drawing.Image File
			{
				get { return Design.Properties.ResourcesISRVNormal.file_32; }
			}
			public override System.Drawing.Image Folder
			{
				get { return Design.Properties.ResourcesISRVNormal.folder_32; }
			}
			public override System.Drawing.Image Gear
			{
				get { return Design.Properties.ResourcesISRVNormal.gear_32; }
			}
			public override System.Drawing.Image Help
			{
				get { return Design.Properties.ResourcesISRVNormal.help_32; }
			}
			public override System.Drawing.Image Home
			{
				get { return Design.Properties.ResourcesISRVNormal.home_32; }
			}
			public override System.Drawing.Image Info
			{
				get { return Design.Properties.ResourcesISRVNormal.info_32; }
			}
			public override System.Drawing.Image Printer
			{
				get { return Design.Properties.ResourcesISRVNormal.printer_32; }
			}
			public override System.Drawing.Image Process
			{
				get { return Design.Properties.ResourcesISRVNormal.process_32; }
			}
			public override System.Drawing.Image Refresh
			{
				get { return Design.Properties.ResourcesISRVNormal.refresh_32; }
			}
			public override System.Drawing.Image Reload
			{
				get { return Design.Properties.ResourcesISRVNormal.reload_32; }
			}
			public override System.Drawing.Image Warning
			{
				get { return Design.Properties.ResourcesISRVNormal.warnings_32; }
			}
			public override System.Drawing.Image World
			{
				get { return Design.Properties.ResourcesISRVNormal.world_32; }
			}
			public override System.Drawing.Image WorldUpload
			{
				get { return Design.Properties.ResourcesISRVNormal.world_upload_32; }
			}


			public override System.Drawing.Image Clipboard
			{
				get { return Design.Properties.ResourcesISRVNormal.clipboard_32; }
			}
			public override System.Drawing.Image Cut
			{
				get { return Design.Properties.ResourcesISRVNormal.cut_32; }
			}
			public override System.Drawing.Image Copy
			{
				get { return Design.Properties.ResourcesISRVNormal.copy_32; }
			}
			public override System.Drawing.Image Paste
			{
				get { return Design.Properties.ResourcesISRVNormal.paste_32; }
			}


			public override System.Drawing.Image CheckProcessState
			{
				// Hot set: ResourcesISRVHot.restore_settings_32.
				get { return Design.Properties.ResourcesISRVHot.restore_settings_32; }
			}
			public override System.Drawing.Image Finish
			{
				// Hot set: ResourcesISRVHot.checkered_flag_32.
				get { return Design.Properties.ResourcesISRVHot.checkered_flag_32; }
			}
			public override System.Drawing.Image Skin
			{
				// Skin closes each mapping with a read from the class's own state set, here
				// ResourcesISRVNormal.palette_32.
				get { return Design.Properties.ResourcesISRVNormal.palette_32; }
			}
		}
	}
}
