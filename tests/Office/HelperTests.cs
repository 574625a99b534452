using System;
using System.IO;
using DevExpress.Office.Internal;
using DevExpress.Portable.Input;
using Xunit;

namespace RichEditWpf.Tests.Office {
	/// <summary>
	/// Modifiers precede the key, joined by "+"; a digit key shows as its bare digit.
	/// </summary>
	public class KeysConverterTests {
		[Fact]
		public void ShortcutTextListsModifiersThenKey() {
			Assert.Equal("Ctrl+Shift+S", KeysConverter.ToString(PortableKeys.Control | PortableKeys.Shift | PortableKeys.S));
			Assert.Equal("Alt+5", KeysConverter.ToString(PortableKeys.Alt | PortableKeys.D5));
		}
		[Fact]
		public void ShortcutTextUsesTableThenKeyName() {
			// Next is named through the table as PageDown, while F5 keeps its own key name.
			Assert.Equal("PageDown", KeysConverter.ToString(PortableKeys.Next));
			Assert.Equal("F5", KeysConverter.ToString(PortableKeys.F5));
		}
		[Fact]
		public void ModifiersAloneGiveEmptyText() {
			// With no key besides the modifiers, the text is empty rather than "Ctrl+Alt".
			Assert.Equal(string.Empty, KeysConverter.ToString(PortableKeys.Control | PortableKeys.Alt));
		}
	}
	public class BarItemCaptionConverterTests {
		[Fact]
		public void RemovesAccessKeyMarkersAndKeepsDoubledAmpersand() {
			BarItemCaptionConverter converter = new BarItemCaptionConverter();
			Assert.Equal("Save As", converter.RemoveShortcuts("Save &As"));
			// A doubled ampersand is an escaped literal and survives as a single one.
			Assert.Equal("A&B", converter.RemoveShortcuts("A&&B"));
		}
	}
	public class RichEditStreamProviderTests {
		static byte[] ReadAll(Stream stream) {
			// ReadAll takes ownership of the stream it is given and disposes it.
			using (stream) {
				MemoryStream result = new MemoryStream();
				stream.CopyTo(result);
				return result.ToArray();
			}
		}
		[Fact]
		public void ByteArraySourceGivesItsBytes() {
			Assert.Equal(new byte[] { 1, 2, 3 }, ReadAll(new RichEditStreamProvider().GetStream(new byte[] { 1, 2, 3 })));
		}
		[Fact]
		public void FileSourcesAreRead() {
			// GetTempFileName creates the file, so the finally block always has a file to delete.
			string path = Path.GetTempFileName();
			try {
				File.WriteAllBytes(path, new byte[] { 7, 8 });
				RichEditStreamProvider provider = new RichEditStreamProvider();
				Assert.Equal(new byte[] { 7, 8 }, ReadAll(provider.GetStream(new FileInfo(path))));
				Assert.Equal(new byte[] { 7, 8 }, ReadAll(provider.GetStream(path)));
				// A path that cannot be opened as one is tried as a URI.
				Assert.Equal(new byte[] { 7, 8 }, ReadAll(provider.GetStream(new Uri(path).AbsoluteUri)));
			}
			finally {
				File.Delete(path);
			}
		}
	}
}
