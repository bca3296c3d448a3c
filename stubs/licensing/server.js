// Stand-in for the vendor's licensing web service (Licensing.asmx), not the vendor's code: answers the SOAP
// operations that the Licensing proxy calls on loopback and always refuses: IsConnected says true, Login gives
// no customer for any user name and password. Start: scripts/services.d/salesforce.sh.
'use strict';
const http = require('http');
const PORT = +(process.env.LICENSING_PORT || 8091);
const NS = 'http://tempuri.org/';
const env = (body) => '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" ' +
  'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>' + body + '</soap:Body></soap:Envelope>';
const server = http.createServer((req, res) => {
  const chunks = [];
  req.on('data', (c) => chunks.push(c));
  req.on('end', () => {
    const body = Buffer.concat(chunks).toString('utf8');
    const op = (/<(?:\w+:)?Body[^>]*>\s*<(?:\w+:)?(\w+)/.exec(body) || [])[1];
    let out;
    if (!/\/Licensing\.asmx$/i.test(new URL(req.url, 'http://localhost').pathname)) { res.writeHead(404); return res.end(); }
    if (op === 'IsConnected') out = env(`<IsConnectedResponse xmlns="${NS}"><IsConnectedResult>true</IsConnectedResult></IsConnectedResponse>`);
    else if (op === 'Login') out = env(`<LoginResponse xmlns="${NS}" />`);
    else {
      res.writeHead(500, { 'Content-Type': 'text/xml; charset=utf-8' });
      return res.end(env(`<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Server did not recognize the value of HTTP Header SOAPAction: ${req.headers.soapaction || ''}.</faultstring></soap:Fault>`));
    }
    res.writeHead(200, { 'Content-Type': 'text/xml; charset=utf-8' });
    res.end(out);
  });
});
// Keeps an idle connection longer than the 100 s that the site's HttpWebRequest does, so the client closes it first.
server.keepAliveTimeout = 120000;
server.listen(PORT, '127.0.0.1', () => console.log(`licensing stand-in on http://127.0.0.1:${PORT}/Licensing.asmx`));
