// Stand-in for PayPal's payment page (cgi-bin/webscr), not PayPal's code: a billing service is not rebuilt here.
// It takes the payment form that utils/Purchase.aspx posts (business, amount, return, cancel_return ...) and
// always answers unpaid: a page that says no payment was made and links only to cancel_return. It never calls
// the return (success) URL and keeps nothing. Start: scripts/services.d/paypal.sh (127.0.0.1:8090).
'use strict';
const http = require('http');
const PORT = +(process.env.PAYPAL_PORT || 8090);
const esc = (s) => String(s == null ? '' : s).replace(/[&<>"']/g, (c) => '&#' + c.charCodeAt(0) + ';');
const server = http.createServer((req, res) => {
  const chunks = [];
  req.on('data', (c) => chunks.push(c));
  req.on('end', () => {
    const url = new URL(req.url, 'http://127.0.0.1');
    if (url.pathname !== '/cgi-bin/webscr') { res.writeHead(404); return res.end(); }
    const form = new URLSearchParams(Buffer.concat(chunks).toString('utf8'));
    for (const [k, v] of url.searchParams) if (!form.has(k)) form.set(k, v);
    const cancel = form.get('cancel_return');
    res.writeHead(200, { 'Content-Type': 'text/html; charset=utf-8' });
    res.end('<!DOCTYPE html><html><head><title>Payment not made</title></head><body>' +
      '<h1>Payment not made</h1><p id="payment_status">Unpaid</p>' +
      '<p>Amount: <span id="amount">' + esc(form.get('amount')) + '</span> ' + esc(form.get('currency_code')) +
      ' to <span id="business">' + esc(form.get('business')) + '</span></p>' +
      (cancel ? '<p><a id="cancel_return" href="' + esc(cancel) + '">Return</a></p>' : '') + '</body></html>');
  });
});
// Keeps an idle connection longer than the 100 s that the site's HttpWebRequest does, so the client closes it first.
server.keepAliveTimeout = 120000;
server.listen(PORT, '127.0.0.1');
