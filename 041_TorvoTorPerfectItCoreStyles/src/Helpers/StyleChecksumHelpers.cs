/*
 * Holds a fixed table of built-in styles, where each entry pairs a style id with the event
 * processor that applies its changes and with one or more checksums, and answers two lookups
 * against that table. The table is a Map keyed by style id, so GetStyleProcessor can pick a
 * processor straight from an event's style id. It falls back to StyleEventBuilder.Process for any
 * style not in the table. GetEquivalentChecksums instead scans the table's values for an entry
 * whose Checksum matches and returns that entry's equivalent checksums, or an empty list. Both
 * lookups run inside a logger method scope that is given any exception before it is rethrown, and
 * the logger is the only state the calls share.
 */
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.Legacy;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using System;
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Styles.StyleEventBuilder;
using static LanguageExt.Prelude;
using StyleChecksum = TorvoTor.PerfectIt.DataTypes.Styles.StyleChecksum;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers {
	/// <summary>
	/// Gets the legacy keys that the specified style id has been known as
	/// </summary>
	public static class StyleChecksumHelpers {
		/// <summary>
		/// Shared by both lookups to open a traced scope for each call. BuiltInStyles below is an
		/// expression-bodied property, so every read rebuilds the whole list and folds it into a
		/// fresh Map. Callers that read it repeatedly pay that cost each time. The fold uses
		/// AddOrUpdate, so if two entries ever carried the same StyleId, the later one in the list
		/// would replace the earlier one instead of throwing, as Add would. Entries differ only in
		/// their ids, checksums and whether they use StyleEventBuilder.Process or
		/// StyleEventBuilderP40.Process.
		/// </summary>
		private static LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(StyleChecksumHelpers));

		/// <summary>
		/// Gets the built-in style information
		/// </summary>
		public static Map<StyleId, StyleBuildData> BuiltInStyles => List(
			new StyleBuildData(
				StyleId.New("{780ea98f-d804-4abd-b15c-dd6b40d3b653}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{780ea98f-d804-4abd-b15c-dd6b40d3b653}")
			),
			new StyleBuildData(
				StyleId.New("{284a5ef6-38f3-467f-9eee-db4b8b0b0b28}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{284a5ef6-38f3-467f-9eee-db4b8b0b0b28}")
			),
			new StyleBuildData(
				StyleId.New("{aabf6ffa-03c7-49b7-aaa5-2e2f8b63c5c2}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{02add9e4-9290-4e12-87f4-dd33c9e790f6}")
			),
			new StyleBuildData(
				StyleId.New("{097d2d23-bdce-498c-9fbb-893f35a1bfe0}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{acf75130-68c9-45c9-a9e6-b131a102acb2}"),
				StyleChecksum.New("{5b4beeeb-8b5c-441a-8d6f-0e19316e871c}")
			),
			new StyleBuildData(
				StyleId.New("{e8752865-3c2e-48c4-bc73-92096667f23d}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{53a3a851-f203-4501-a5ad-f1958cc6a749}"),
				StyleChecksum.New("{78cebfe3-2007-4c41-93eb-2e7b42fefbbb}")
			),
			new StyleBuildData(
				StyleId.New("{b4a59387-5ac1-4441-9a70-a83a87e59ecf}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{d0df78db-4206-4620-875c-660db538de69}"),
				StyleChecksum.New("{4aa80214-cd57-4ee9-8d75-5cd36ec634fe}")
			),
			new StyleBuildData(
				StyleId.New("{e52415a4-c09f-447d-bc80-83376835da21}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{4b036aae-f531-4d20-9f2e-4279c1e3e333}"),
				StyleChecksum.New("{a19f2d2f-9810-4d60-871e-c278a5419382}")
			),
			new StyleBuildData(
				StyleId.New("{add850f1-c4f1-4e8c-8c28-f650cb6395ec}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{de093e62-ec08-45f2-8c09-5d59b800d8ce}"),
				StyleChecksum.New("{7e031f33-1c69-446d-8e66-b5e389f6f098}")
			),
			new StyleBuildData(
				StyleId.New("{19670aa8-5d8f-4e40-baa7-c866e7de4416}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{b1fb56a9-ca41-4897-bd46-60b4aa062d26}"),
				StyleChecksum.New("{a18f1fa4-6f9d-4c62-aa60-c82feabea677}")
			),
			new StyleBuildData(
				StyleId.New("{b73594b9-00be-42e2-8cbc-e53eb1ec102a}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{b445b68d-f864-4802-b434-4a0c0c50ff6f}"),
				StyleChecksum.New("{d3f3de2f-fa92-42e3-b33d-2439e2ff251d}")
			),
			new StyleBuildData(
				StyleId.New("{71b70ce1-a750-4b23-9b4a-50d2e245f5ac}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{5443a75d-7cce-43ca-952f-f2b192c6ab3e}"),
				StyleChecksum.New("{4a002ace-f6f4-4a2a-95fb-a7ec1c3a9cc8}")
			),
			new StyleBuildData(
				StyleId.New("{f2ef92c7-cb07-4dbc-bd57-0fcc9df93e47}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{bdd743a7-24b1-449e-8d81-54841049f1d7}"),
				StyleChecksum.New("{fd539ee8-f8c7-4cef-880c-4fe5b85b0601}")
			),
			new StyleBuildData(
				StyleId.New("{6ff9b5d4-3a46-42a4-b6fd-cba1d1c95f3c}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{6ba3e964-f431-4dec-9d44-0abc3ed33d37}")
			),
			new StyleBuildData(
				StyleId.New("{7e90e360-e7b9-4831-a8f8-9cfe5538dbd3}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{06c4c3fd-3cd5-4d6c-a1aa-c7e6af85a16e}")
			),
			new StyleBuildData(
				StyleId.New("{6a7a9508-bb64-487a-970e-94d9a0a12081}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{535cc542-8f70-4e23-af32-8776833fa33d}")
			),
			new StyleBuildData(
				StyleId.New("{2e8fdcc8-f937-4138-ade4-279c06e759b8}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{42559014-2d99-4317-9e7e-8b9b8ffc2718}")
			),
			new StyleBuildData(
				StyleId.New("{4f48936f-5bd2-44cd-92d1-5927283d154f}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{6f3e7a97-3841-41d7-9586-b16f102499eb}")
			),
			new StyleBuildData(
				StyleId.New("{9e3e0e36-07cf-48d3-9401-ad087d40d871}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{d51d2ef2-7238-41a6-9040-a36bb59abc2d}")
			),
			new StyleBuildData(
				StyleId.New("{d9336169-6968-4681-869a-9220141aac4a}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{e54e7908-74cd-4d84-86fe-b34c1123eb16}")
			),
			new StyleBuildData(
				StyleId.New("{c910eb95-7f5a-4767-b6ac-77bbd8ea0647}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{865f0007-cfb0-46cb-8bc7-d2ecd5ec58d4}")
			),
			new StyleBuildData(
				StyleId.New("{7b86305b-f592-4c96-9c84-261ab1f588ea}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{9535394c-bae5-479e-8f8d-c77e516d517d}")
			),
			new StyleBuildData(
				StyleId.New("{99e03f8f-8f06-4368-b97d-65d1fdf5ca5f}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{d1adba1a-04d6-471f-bca5-06b4c7fe5eb9}")
			),
			new StyleBuildData(
				StyleId.New("{c8eb705c-3ea4-4c09-8691-e5cda300ed8d}"),
				StyleEventBuilderP40.Process,
				StyleChecksum.New("{76966130-5c65-4e13-ad7b-d51a2763ad5f}")
			),
			new StyleBuildData(
				StyleId.New("{b0166765-7d88-4bba-81a5-47b85c788c64}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{5315ed88-28b9-440b-a5fc-ad2d5cef1785}"),
				StyleChecksum.New("{32db49f1-363b-4c7d-af43-c367e0ef0586}")
			),
			new StyleBuildData(
				StyleId.New("{a9f7eccc-61ac-41cf-b5a5-d1fc265da96a}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{00c705a2-c424-428c-ae23-675c64842eb4}"),
				StyleChecksum.New("{65e9e0d1-0476-49a3-88ca-6524cadb6504}")
			),
			new StyleBuildData(
				StyleId.New("{5797fe66-16fc-4ce3-bb97-cf7228d843a4}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{35279734-55c3-4b17-9b6d-d4b785abf0c3}"),
				StyleChecksum.New("{9b5e5883-b226-410d-8f8c-3029ad2dcacf}")
			),
			new StyleBuildData(
				StyleId.New("{5170c807-8598-4762-8baa-59e85f14b7ff}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{802a2035-4cd7-4ab9-84b9-89495d246dae}"),
				StyleChecksum.New("{351807fa-becf-4271-b000-ce062d1b46e5}")
			),
			new StyleBuildData(
				StyleId.New("{cb6b44a8-063d-40a9-906d-b0dbb1b984e7}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{e03d164f-02e7-4f3c-8fa6-5d93758dc605}"),
				StyleChecksum.New("{34bcf977-0c3c-4c12-ada2-ad3c32684db7}")
			),
			new StyleBuildData(
				StyleId.New("{1c1c5792-2db1-434a-be52-9c579124448c}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{e87b5e02-549e-4b23-8eb4-8f67ce01505a}"),
				StyleChecksum.New("{6df5b817-f000-4a86-9429-bb909ad16e35}")
			),
			new StyleBuildData(
				StyleId.New("{0a26ae57-ccdb-4e99-b83e-1a6fd841533e}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{b3847688-fd06-432d-905e-c09336e44c97}"),
				StyleChecksum.New("{bc699701-85cb-4ad6-b1c5-19b3441c56e6}")
			),
			new StyleBuildData(
				StyleId.New("{eeead44f-8ac3-476d-b41a-666e69c878ba}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{6e15317d-823a-4ec1-9261-f9ccd1bf39d1}"),
				StyleChecksum.New("{19ece1d9-db12-4cb4-b3b5-e809e0fd4d64}")
			),
			new StyleBuildData(
				StyleId.New("{6ec47009-c219-4228-8d92-ae839ed37f42}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{2fc81ef5-76e2-40ab-989c-2c96f9b33de8}"),
				StyleChecksum.New("{5f69f4c6-cc45-4c19-b860-d5424dcf8b54}")
			),
			new StyleBuildData(
				StyleId.New("{12aa60e6-c4cb-43fd-9cbe-17cf5cdcff1f}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{aa11c5e8-5ec4-4dcc-b3a5-e4a26eaba66f}"),
				StyleChecksum.New("{f8afd76f-ece0-4c66-977d-01887999027a}")
			),
			new StyleBuildData(
				StyleId.New("{f7b543db-6b3c-49d7-9da2-15d77e795361}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{85378e6e-f64e-4336-a58f-f011b63742c3}"),
				StyleChecksum.New("{850d3282-0464-4fb5-aa45-c7038d81b3ca}")
			),
			new StyleBuildData(
				StyleId.New("{82e72b6b-10c1-44e7-b2e1-be4242c16bcf}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{8e36646b-b28b-46a8-8756-acb24c72f5da}"),
				StyleChecksum.New("{c65cbafe-20b2-41d1-8512-d6aadb402042}")
			),
			new StyleBuildData(
				StyleId.New("{2218e0b9-12f0-40b4-9eba-2e7a5a8c6dd2}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{3347bc35-040d-4332-b741-e7ed69582b73}"),
				StyleChecksum.New("{02e1d8bd-54c9-497a-8fe7-374cbd645f28}")
			),
			new StyleBuildData(
				StyleId.New("{7a71704c-92ce-4ea8-8dd6-701eadb385ba}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{2ab00517-d458-40c5-9c55-9e666eceba37}"),
				StyleChecksum.New("{250ec417-8a31-4a06-99f2-a13fc88ea860}")
			),
			new StyleBuildData(
				StyleId.New("{d3d6a9b8-b531-4db4-95b2-149522a063b1}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{d67b8a60-786f-4ecb-91ce-d5080f8ea790}"),
				StyleChecksum.New("{896202fb-063a-45a2-9fcc-7737de99f6c8}")
			),
			new StyleBuildData(
				StyleId.New("{1f2de76d-1a23-4d28-930a-a2f62c2d5fb6}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{10531f32-d7d5-403b-8896-321b2c651ab3}"),
				StyleChecksum.New("{1c34d8b4-da96-4c8d-b7d5-6dc8c147600b}")
			),
			new StyleBuildData(
				StyleId.New("{6b09f081-f5c3-4151-a698-8a3e8db1fa3c}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{88668da7-6a70-476a-93fb-49f65bfeecc8}"),
				StyleChecksum.New("{edbf1d86-b594-4af6-9205-13c1b4f1feb5}")
			),
			new StyleBuildData(
				StyleId.New("{8c31e2b3-0d18-41ee-be8d-04a4145dd057}"),
				StyleEventBuilder.Process,
				StyleChecksum.New("{c12fa294-f125-432a-9733-3b8f9ae0cd1d}"),
				StyleChecksum.New("{8abc96a5-e526-4750-baec-06396d15f302}")
			)
		).Fold(Map<StyleId, StyleBuildData>.Empty, (styles, style) => styles.AddOrUpdate(style.Id, style));

		/// <summary>
		/// Gets the equivalent checksums for the specified identifier
		/// </summary>
		/// <param name="builtInStyles">Built-in styles</param>
		/// <param name="id">Style identifier</param>
		public static Lst<StyleChecksum> GetEquivalentChecksums(this Map<StyleId, StyleBuildData> builtInStyles, StyleChecksum id) {
			// The using declaration disposes the scope when the method returns or throws.
			// EnterMethod receives each parameter as a name and value pair, here the whole
			// built-in map and the checksum being looked up.
			using var i = _logger.EnterMethod(nameof(builtInStyles), builtInStyles, nameof(id), id);
			try {
				// Find an existing built in style so we can save some work
				var style = builtInStyles.Values.Find(v => v.Checksum == id);
				// Find yields an Option holding the first value whose Checksum equals id. Values
				// come out in the map's key order, so if two styles shared a Checksum, the one
				// whose StyleId sorts first would win. A miss returns a new empty Lst rather than
				// null, so callers can enumerate the result without checking it. Only each entry's
				// own Checksum field is compared. A checksum that appears only among another
				// entry's equivalent checksums does not match, and its lookup returns the empty
				// list.
				return style.Match(v => v.EquivalentChecksums, () => List<StyleChecksum>());
			} catch (Exception ex) {
				// The exception is handed to the scope before the scope is disposed. This keeps
				// the failure attached to the traced call.
				i.SetResult(ex);
				// The bare throw rethrows the same exception with its original stack trace, so
				// callers still see and must handle the failure.
				throw;
			}
		}

		/// <summary>
		/// Gets the style processor for applying changes for an event
		/// </summary>
		/// <param name="styleEvent">Style event</param>
		public static StyleEventProcessor GetStyleProcessor(StyleEvent styleEvent) {
			// Opens the same kind of traced scope as GetEquivalentChecksums, with the event as its
			// only logged argument.
			using var i = _logger.EnterMethod(nameof(styleEvent), styleEvent);
			try {
				// First, look for the event checksum in the list of built-in styles; if found use our built-in processor
				var builtInStyles = BuiltInStyles;
				// The property is read once into a local, so the table is built only once for this
				// call. The lookup uses the event's style id, which is the map key, rather than
				// any checksum. For example, an event whose style id is one of the keys above gets
				// that row's processor, even if the row's checksum differs from the id.
				var style = builtInStyles.Find(styleEvent.GetStyleId());
				// A hit returns the processor stored in the matching row, which is
				// StyleEventBuilder.Process or StyleEventBuilderP40.Process depending on the row.
				// A miss falls back to Process, which the using static import resolves to
				// StyleEventBuilder.Process. As a result, events for unknown styles are handled by
				// the same processor as most of the rows that use StyleEventBuilder.
				return style.Match(v => v.Processor, () => Process);
			} catch (Exception ex) {
				// Same pattern as in GetEquivalentChecksums: the failure is recorded on the scope
				// first.
				i.SetResult(ex);
				// Rethrown unchanged, so an error from the style id lookup or from building the
				// table reaches the caller.
				throw;
			}
		}
	}
}
