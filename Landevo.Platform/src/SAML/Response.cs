using System;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Landevo.Platform.SAML
{
    /// <summary>
    /// Parsed SAML response. LoadXml or LoadXmlFromBase64 must run before any query, and
    /// SetAccountSettings must run before IsValid.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Parsed xml
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// SSO provider settings
        /// </summary>
        private AccountSettings accountSettings;
        /// <summary>
        /// Certificate downloaded from SSO provider
        /// </summary>
        private Certificate certificate;
        /// <summary>
        /// create response object
        /// </summary>
        public Response()
        {
        }
        /// <summary>
        /// Set account settings and load certificate.
        /// Certificate will downloaded from base64 format
        /// </summary>
        /// <param name="accountSettings"></param>
        public void SetAccountSettings(AccountSettings accountSettings)
        {
            this.accountSettings = accountSettings;
            this.certificate = new Certificate();
            this.certificate.LoadCertificate(accountSettings.certificate);
        }
        /// <summary>
        /// Load response into XML Parser
        /// </summary>
        /// <param name="xml">Raw XML</param>
        public void LoadXml(string xml)
        {
            this.xmlDoc = new XmlDocument();
            // No external resources are resolved while the document is parsed.
            this.xmlDoc.XmlResolver = null;
            // Signature digests cover the exact text, so dropping whitespace would change the
            // signed content and make verification fail.
            this.xmlDoc.PreserveWhitespace = true;
            this.xmlDoc.LoadXml(xml);
        }
        /// <summary>
        /// Load base64 encoded response to XML parser
        /// </summary>
        /// <param name="response">Base64 encoded XML response</param>
        public void LoadXmlFromBase64(string response)
        {
            // UTF-8 decoding keeps bytes above 127 as the characters they encode before parsing.
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            this.LoadXml(enc.GetString(Convert.FromBase64String(response)));
        }
        /// <summary>
        /// Check if SSO response contains valid signature
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // True only when every ds:Signature verifies against the configured certificate and at
            // least one of them envelopes the whole Response or its top-level Assertion. A
            // document with no signature returns false.
            bool isValid = false;

            XmlNamespaceManager nsMgr = new XmlNamespaceManager(this.xmlDoc.NameTable);
            nsMgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            nsMgr.AddNamespace("saml", "urn:oasis:names:tc:SAML:2.0:assertion");
            nsMgr.AddNamespace("samlp", "urn:oasis:names:tc:SAML:2.0:protocol");

            XmlNodeList nodeList = this.xmlDoc.SelectNodes("//ds:Signature", nsMgr);
            XmlElement assertion = this.xmlDoc.SelectSingleNode("/samlp:Response/saml:Assertion", nsMgr) as XmlElement;
            bool coversAssertion = false;

            SignedXml signedXml = new SignedXml(this.xmlDoc);

            foreach (XmlNode node in nodeList)
            {
                // One SignedXml is reused, and each LoadXml replaces the signature checked before.
                signedXml.LoadXml((XmlElement)node);

                // With verifySignatureOnly true, only the signature value is checked; the
                // certificate's chain and validity period are not.
                isValid = signedXml.CheckSignature(this.certificate.cert, true);

                if (!isValid)
                {
                    return false;
                }

                // A signature over some other element does not count, even when it is valid.
                XmlElement signedElement = GetSignedElement(signedXml, node);
                if (signedElement != null &&
                    (signedElement == this.xmlDoc.DocumentElement || (assertion != null && signedElement == assertion)))
                {
                    coversAssertion = true;
                }
            }

            return isValid && coversAssertion;
        }
        /// <summary>
        /// Get the element that a signature references and envelopes, or null if it is ambiguous
        /// </summary>
        private XmlElement GetSignedElement(SignedXml signedXml, XmlNode signatureNode)
        {
            // Returns null when there is not exactly one reference, the URI is neither empty nor
            // "#id", the ID matches more than one element, or the signature is not a direct child
            // of the target. Example: "#_a1" with ID="_a1" on the Assertion, and the Signature
            // inside that Assertion, gives the Assertion.
            if (signedXml.SignedInfo.References.Count != 1) return null;

            string uri = ((Reference)signedXml.SignedInfo.References[0]).Uri;
            XmlElement element = null;

            if (string.IsNullOrEmpty(uri))
            {
                element = this.xmlDoc.DocumentElement;
            }
            else if (uri.StartsWith("#"))
            {
                string id = uri.Substring(1);
                // ID, Id and id are all matched, so a value repeated under any spelling counts as
                // ambiguous.
                foreach (XmlNode candidate in this.xmlDoc.SelectNodes("//*[@ID or @Id or @id]"))
                {
                    XmlElement e = (XmlElement)candidate;
                    if (e.GetAttribute("ID") == id || e.GetAttribute("Id") == id || e.GetAttribute("id") == id)
                    {
                        if (element != null) return null;
                        element = e;
                    }
                }
            }
            else
            {
                return null;
            }

            // Enveloped form only: the signature must sit directly inside the element it signs.
            if (element == null || signatureNode.ParentNode != element) return null;
            return element;
        }
        /// <summary>
        /// Get attribute value from XML.
        /// XPath example: /samlp:Response/saml:Assertion/saml:Subject/saml:SubjectConfirmationData
        /// </summary>
        /// <param name="strPath">XPath</param>
        /// <param name="strAttribute">attribute which need to get</param>
        /// <returns></returns>
        public String GetAttribute(String strPath, String strAttribute)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(this.xmlDoc.NameTable);

            nsMgr.AddNamespace("saml", "urn:oasis:names:tc:SAML:2.0:assertion");
            nsMgr.AddNamespace("samlp", "urn:oasis:names:tc:SAML:2.0:protocol");

            // Only the saml and samlp prefixes are mapped. The first matching node is used.
            XmlNode node = this.xmlDoc.SelectSingleNode(strPath, nsMgr);

            if (node != null && node.Attributes[strAttribute] != null)
            {
                return node.Attributes[strAttribute].Value;
            }

            return null;
        }
        /// <summary>
        /// Get element value based on xPath
        /// XPath example: /samlp:Response/saml:Assertion/saml:Subject/saml:NameID
        /// </summary>
        /// <param name="strPath">XPath</param>
        /// <returns></returns>
        public String GetElementString(String strPath)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(this.xmlDoc.NameTable);

            nsMgr.AddNamespace("saml", "urn:oasis:names:tc:SAML:2.0:assertion");
            nsMgr.AddNamespace("samlp", "urn:oasis:names:tc:SAML:2.0:protocol");

            XmlNode node = this.xmlDoc.SelectSingleNode(strPath, nsMgr);

            if (node != null)
            {
                return node.InnerText;
            }

            return null;
        }
        /// <summary>
        /// Get element value based on attribute
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strAttribute"></param>
        /// <param name="strAttributeValue"></param>
        /// <returns></returns>
        public String GetElementStringByAttribute(String strPath, String strAttribute, String strAttributeValue)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(this.xmlDoc.NameTable);

            nsMgr.AddNamespace("saml", "urn:oasis:names:tc:SAML:2.0:assertion");
            nsMgr.AddNamespace("samlp", "urn:oasis:names:tc:SAML:2.0:protocol");

            XmlNodeList nodeList = this.xmlDoc.SelectNodes(strPath, nsMgr);

            foreach (XmlNode node in nodeList)
            {
                // Values are compared without regard to case, and the first matching node wins.
                if (node.Attributes[strAttribute] != null && node.Attributes[strAttribute].Value.Equals(strAttributeValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    return node.InnerText;
                }
            }

            return null;
        }
        /// <summary>
        /// Get issuer (SSO provider / DEV)
        /// </summary>
        /// <returns></returns>
        public string GetIssuer()
        {
            // Read straight from the document; IsValid is not consulted here.
            return this.GetElementString("/samlp:Response/saml:Assertion/saml:Issuer");
        }

        public string GetNameID()
        {
            return this.GetElementString("/samlp:Response/saml:Assertion/saml:Subject/saml:NameID");
        }
    }
}
