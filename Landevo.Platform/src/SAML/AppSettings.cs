/*
 * Builds SAML 2.0 protocol messages as XML for the service provider side. An instance holds the
 * consumer URL and issuer used by GetLoginRequest. That method writes an AuthnRequest asking for
 * password-protected-transport authentication over the HTTP-POST binding and returns it
 * Base64-encoded. The static GetLogoutRequest takes its destination and issuer from an SSOProvider
 * instead. It returns a complete redirect URL carrying a deflated, encoded LogoutResponse. Both
 * messages get a new ID and the current UTC time on every call.
 */
using Landevo.Platform.Objects;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace Landevo.Platform.SAML
{
    public class AppSettings
    {
        /// <summary>
        /// Where will be returned authentication request ( format - ColudFormsURL/Account/EndAuthSSO )
        /// </summary>
        public string AssertionValidationUrl;
        /// <summary>
        /// Issuing authority (DEV)
        /// </summary>
        public string Issuer;
        /// <summary>
        /// Only Base64 is defined. GetLoginRequest returns null for any other value, such as one
        /// cast from an integer.
        /// </summary>
        public enum AuthRequestFormat
        {
            Base64 = 1
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public AppSettings()
        {
        }
        /// <param name="strIssuer">Issuing authority</param>
        /// <param name="strConsumeUrl">Where will be returned authentication request.
        /// For example - http://localhost:10180/Account/EndAuthSSO </param>
        public AppSettings(string strIssuer, String strConsumeUrl)
        {
            AssertionValidationUrl = strConsumeUrl;
            Issuer = strIssuer;
        }
        /// <summary>
        /// Create login requet
        /// </summary>
        /// <param name="format">request format, usually Base64</param>
        /// <returns>request as string</returns>
        public string GetLoginRequest(AuthRequestFormat format)
        {

            // The XmlWriter must be disposed at the end of the inner using before sw.ToString() is
            // read, or buffered output could be missing.
            using (StringWriter sw = new StringWriter())
            {
                XmlWriterSettings xws = new XmlWriterSettings();
                // Without the declaration, the encoded payload holds nothing but the AuthnRequest
                // element.
                xws.OmitXmlDeclaration = true;
                using (XmlWriter xw = XmlWriter.Create(sw, xws))
                {
                    xw.WriteStartElement("samlp",
                            "AuthnRequest",
                            "urn:oasis:names:tc:SAML:2.0:protocol");

                    // The leading underscore makes the ID a valid XML name, which may not start
                    // with a digit as a GUID can.
                    xw.WriteAttributeString("ID", "_" + System.Guid.NewGuid().ToString());
                    xw.WriteAttributeString("Version", "2.0");
                    // The time is converted to UTC first, so the literal trailing Z is correct.
                    // For example, 14:05:09 UTC gives "...T14:05:09Z", with no fractional seconds.
                    xw.WriteAttributeString("IssueInstant",
                        DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));

                    // Asks the identity provider to return its response by HTTP POST to the
                    // AssertionConsumerServiceURL written next.
                    xw.WriteAttributeString("ProtocolBinding",
                        "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST");

                    xw.WriteAttributeString("AssertionConsumerServiceURL", AssertionValidationUrl);

                    xw.WriteStartElement("saml", "Issuer", "urn:oasis:names:tc:SAML:2.0:assertion");
                    xw.WriteString(Issuer);
                    xw.WriteEndElement();

                    // Lets the identity provider pick the name ID format and create an identifier
                    // for a user it has not seen.
                    xw.WriteStartElement("samlp", "NameIDPolicy", "urn:oasis:names:tc:SAML:2.0:protocol");
                    xw.WriteAttributeString("Format", "urn:oasis:names:tc:SAML:2.0:nameid-format:unspecified");
                    xw.WriteAttributeString("AllowCreate", "true");
                    xw.WriteEndElement();

                    // Exact comparison asks for precisely the password-over-protected-transport
                    // class written inside this element.
                    xw.WriteStartElement("samlp", "RequestedAuthnContext", "urn:oasis:names:tc:SAML:2.0:protocol");
                    xw.WriteAttributeString("Comparison", "exact");

                    xw.WriteStartElement("saml", "AuthnContextClassRef", "urn:oasis:names:tc:SAML:2.0:assertion");
                    xw.WriteString("urn:oasis:names:tc:SAML:2.0:ac:classes:PasswordProtectedTransport");
                    xw.WriteEndElement();

                    // Closes RequestedAuthnContext, which holds AuthnContextClassRef.
                    xw.WriteEndElement();

                    // Closes AuthnRequest.
                    xw.WriteEndElement();
                }

                // Convert to Base 64
                if (format == AuthRequestFormat.Base64)
                {
                    // ASCII encoding turns any character above 127, for instance in Issuer or the
                    // URL, into "?" before Base64.
                    byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(sw.ToString());
                    return System.Convert.ToBase64String(toEncodeAsBytes);
                }

                return null;

            }
        }

        /// <summary>
        /// Builds a samlp:LogoutResponse with Success status that answers strInResponseToId. It is
        /// deflated, Base64-encoded, URL-encoded and appended to provider.LogoutUrl as the
        /// SAMLResponse parameter.
        /// </summary>
        public static string GetLogoutRequest(SSOProvider provider, string strInResponseToId)
        {
            using (StringWriter sw = new StringWriter())
            {
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.OmitXmlDeclaration = true;
                using (XmlWriter xw = XmlWriter.Create(sw, xws))
                {
                    xw.WriteStartElement("samlp", "LogoutResponse", "urn:oasis:names:tc:SAML:2.0:protocol");
                    xw.WriteAttributeString("ID", "_" + System.Guid.NewGuid().ToString());
                    xw.WriteAttributeString("Version", "2.0");
                    xw.WriteAttributeString("IssueInstant", DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));

                    xw.WriteAttributeString("Destination", provider.LogoutUrl);
                    // Ties this response to the logout request ID that the caller received.
                    xw.WriteAttributeString("InResponseTo", strInResponseToId);

                    xw.WriteStartElement("saml", "Issuer", "urn:oasis:names:tc:SAML:2.0:assertion");
                    xw.WriteString(provider.Issuer);
                    xw.WriteEndElement();

                    xw.WriteStartElement("samlp", "Status", "urn:oasis:names:tc:SAML:2.0:protocol");

                    xw.WriteStartElement("samlp", "StatusCode", "urn:oasis:names:tc:SAML:2.0:protocol");
                    xw.WriteAttributeString("Value", "urn:oasis:names:tc:SAML:2.0:status:Success");
                    xw.WriteEndElement();

                    xw.WriteStartElement("samlp", "StatusMessage", "urn:oasis:names:tc:SAML:2.0:protocol");
                    xw.WriteString("User signed out successfully.");
                    xw.WriteEndElement();

                    // Closes Status, which holds StatusCode and StatusMessage. The next call
                    // closes LogoutResponse.
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }

                // UTF-8 is used here, unlike the ASCII of the login request, so non-ASCII issuer
                // text is kept.
                byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes(sw.ToString());

                using (var output = new MemoryStream())
                {
                    // DeflateStream writes raw DEFLATE data with no zlib or gzip header. Disposing
                    // it flushes the last block, which is why ToArray comes after this using
                    // block.
                    using (var zip = new DeflateStream(output, CompressionMode.Compress))
                    {
                        zip.Write(toEncodeAsBytes, 0, toEncodeAsBytes.Length);
                    }
                    toEncodeAsBytes = output.ToArray();
                }

                // Base64 text can contain "+", "/" and "=", which URL encoding escapes. The
                // parameter is joined with "?", so LogoutUrl is treated as a URL without a query
                // of its own.
                return provider.LogoutUrl + "?SAMLResponse=" + HttpUtility.UrlEncode(System.Convert.ToBase64String(toEncodeAsBytes));
            }
        }
    }
}
