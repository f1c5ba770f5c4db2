/*
 * Reads a JSON list of sign rectangles and, for rows with the Initial sign style, adds one row per
 * page from 0 up to numPages minus one wherever that page has no matching row yet. RowSignInitial
 * parses through Deserialize, appends the missing page rows flagged isOrigin, and returns the
 * array. RectSignInitial wraps that array in a new Rect_Json. Serialize turns a Rect_Json back
 * into JSON, optionally filtering by isOrigin. Parse and write errors are swallowed, giving null
 * or an empty string.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace GARRERIA.Base.Web
{
    public static class Rect_JsonExtensions
    {
        public static Rect_Rows[] RowSignInitial(this string json, bool isMultiple = true)
        {
            var data = Deserialize(json);

            // Invalid JSON and a document without a Rect array both end here with null.
            if (data == null || data.Rect == null) return null;

            // Multiple mode groups Initial rows by their full geometry. Single mode groups them
            // only by signer fields and page count, and copies one row's geometry to every page.
            if (isMultiple)
            {
                var rects = data.Rect.Where(r => r.signStyle == Rects_SignStyle.Initial)
                    .Select(r => new { r.left, r.top, r.width, r.height, r.numPages, r.rotation, r.signOfId, r.signEm, r.signStyle, r.signDigital, r.signed }).Distinct().ToArray();

                // pageIndex is not part of the group key, so rows differing only by page form one
                // group. A group with numPages 3 and one existing row on page 0 gains rows for
                // pages 1 and 2.
                foreach (var rect in rects)
                    for (int p = 0; p < rect.numPages; p++)
                    {
                        // A page is skipped when an identical rectangle already sits on it, so
                        // existing rows and repeated runs add no duplicates.
                        if (data.Rect.Any(r => r.left == rect.left && r.top == rect.top &&
                            r.width == rect.width && r.height == rect.height &&
                            r.numPages == rect.numPages && r.pageIndex == p &&
                            r.rotation == rect.rotation && r.signOfId == rect.signOfId &&
                            r.signEm == rect.signEm && r.signStyle == rect.signStyle &&
                            r.signDigital == rect.signDigital && r.signed == rect.signed)) continue;

                        // Concat rebuilds the array on each addition, so later Any checks also see
                        // the rows added earlier in the loop.
                        data.Rect = data.Rect.Concat(new[] { new Rect_Rows()
                        {
                            left = rect.left, top = rect.top,
                            width = rect.width, height = rect.height, numPages = rect.numPages, pageIndex = p,
                            rotation = rect.rotation, signOfId = rect.signOfId, signEm = rect.signEm,
                            signStyle = rect.signStyle, signDigital = rect.signDigital, signed = rect.signed,
                            isOrigin = true
                        } }).ToArray();
                    }
            }
            else
            {
                var datarect = data.Rect
                    .Where(r => r.signStyle == Rects_SignStyle.Initial)
                    .Select(r => new { r.numPages, r.signOfId, r.signEm, r.signStyle, r.signDigital, r.signed }).Distinct().ToArray();

                foreach (var rect in datarect)
                {
                    // The earliest matching row in array order supplies the geometry. A match
                    // always exists because the group key came from these same rows.
                    var rects0 = data.Rect.First(r => r.numPages == rect.numPages && r.signOfId == rect.signOfId &&
                            r.signEm == rect.signEm && r.signStyle == rect.signStyle &&
                            r.signDigital == rect.signDigital && r.signed == rect.signed);

                    for (int p = 0; p < rect.numPages; p++)
                    {
                        // Any row with the same signer fields on page p counts, wherever it sits
                        // on that page.
                        if (data.Rect.Any(r => r.numPages == rects0.numPages && r.signOfId == rects0.signOfId &&
                            r.signEm == rects0.signEm && r.signStyle == rects0.signStyle &&
                            r.signDigital == rects0.signDigital && r.signed == rects0.signed &&
                            r.pageIndex == p)) continue;

                        data.Rect = data.Rect.Concat(new[] { new Rect_Rows()
                        {
                            left = rects0.left, top = rects0.top,
                            width = rects0.width, height = rects0.height, numPages = rects0.numPages, pageIndex = p,
                            rotation = rects0.rotation, signOfId = rects0.signOfId, signEm = rects0.signEm,
                            signStyle = rects0.signStyle, signDigital = rects0.signDigital, signed = rects0.signed,
                            isOrigin = true
                        } }).ToArray();
                    }
                }
            }

            return data.Rect;
        }

        public static Rect_Json RectSignInitial(this string json, bool isMultiple = true)
        {
            var rects = RowSignInitial(json, isMultiple == true);

            // Rect is null here when parsing failed.
            Rect_Json Json = new Rect_Json
            {
                Rect = rects
            };

            return Json;
        }

        public static string Serialize(this Rect_Json rect_Json, object isOrigin = null)
        {
            try
            {
                var Json = new Rect_Json
                {
                    Rect = rect_Json.Rect.ToArray()
                };

                // isOrigin must hold a boxed bool. Any other type fails the cast, and the catch
                // then returns an empty string, as it does for a null Rect.
                if (isOrigin != null) Json.Rect = rect_Json.Rect.Where(r => r.isOrigin == (bool)isOrigin).ToArray();

                return JsonConvert.SerializeObject(Json);
            }
            catch (Exception)
            {
            }

            return String.Empty;
        }

        public static Rect_Json Deserialize(this string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<Rect_Json>(json);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
