// Stand-in for Salesforce on loopback (not Salesforce's code): keeps an org's records in a JSON file and answers,
// over HTTPS, the partner SOAP API (urn:partner.soap.sforce.com), the package's Apex SOAP class
// SFWebServiceFTPAttachment (WebUpsert*), the OAuth password flow with REST /services/data, and a CometD (Bayeux)
// endpoint that delivers PushTopic events. Start: scripts/services.d/salesforce.sh. Seed data: seed.json beside it.
'use strict';
const https = require('https');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');

const HOST = process.env.SF_HOST || 'test.salesforce.com';
const PORT = +(process.env.SF_PORT || 443);
const BIND = process.env.SF_BIND || '127.0.0.1';
const DATA = process.env.SF_DATA || '/work/main/run/salesforce/data.json';
const SEED = path.join(__dirname, 'seed.json');
const CERT = process.env.SF_CERT_DIR || '/work/main/run/salesforce';
const POLL_MS = +(process.env.SF_POLL_MS || 20000);
let BASE = 'https://' + HOST;   // set per request from its Host header

// ---------- store ----------
let db;
function load() {
  if (!fs.existsSync(DATA)) { fs.mkdirSync(path.dirname(DATA), { recursive: true }); fs.copyFileSync(SEED, DATA); }
  db = JSON.parse(fs.readFileSync(DATA, 'utf8'));
  // the objects' fields come from the seed, so that kept records meet a newer schema
  Object.assign(db.objects, JSON.parse(fs.readFileSync(SEED, 'utf8')).objects);
  db.records = db.records || {};
  db.counter = db.counter || 1000;
  for (const t of Object.keys(db.objects)) db.records[t] = db.records[t] || [];
  // seed records carry no Id: give them one now
  for (const t of Object.keys(db.records)) for (const r of db.records[t]) if (!r.Id) stamp(t, r, null);
  // seed references are written "@Type:index"
  for (const t of Object.keys(db.records)) for (const r of db.records[t]) for (const [k, v] of Object.entries(r)) {
    const m = typeof v === 'string' && /^@(\w+):(\d+)$/.exec(v);
    if (m) r[k] = db.records[m[1]][+m[2]].Id;
  }
  save();
}
function save() { fs.writeFileSync(DATA, JSON.stringify(db, null, 1)); }
function id18(id15) {
  let s = '';
  for (let i = 0; i < 3; i++) {
    let n = 0;
    for (let j = 4; j >= 0; j--) { const c = id15[i * 5 + j]; n = n * 2 + (c >= 'A' && c <= 'Z' ? 1 : 0); }
    s += 'ABCDEFGHIJKLMNOPQRSTUVWXYZ012345'[n];
  }
  return id15 + s;
}
function newId(type) { return id18(db.objects[type].prefix + '000' + String(db.counter++).padStart(9, '0')); }
function now() { return new Date().toISOString().replace(/Z$/, '').replace(/\.\d+$/, '.000') + 'Z'; }
function stamp(type, r, userId) {
  r.Id = newId(type);
  const t = now(), u = userId || (db.records.User[0] && db.records.User[0].Id) || null;
  for (const [k, v] of [['CreatedDate', t], ['LastModifiedDate', t], ['SystemModstamp', t], ['CreatedById', u], ['LastModifiedById', u]])
    if (fieldsOf(type)[k] && r[k] === undefined) r[k] = v;
}
const SYS = { Id: 'id', CreatedDate: 'datetime', LastModifiedDate: 'datetime', SystemModstamp: 'datetime', CreatedById: 'reference:User', LastModifiedById: 'reference:User' };
function fieldsOf(type) {
  const o = db.objects[type];
  if (!o._f) Object.defineProperty(o, '_f', { value: Object.assign({}, SYS, o.fields), enumerable: false });
  return o._f;
}
function typeName(type) { return type ? (db.objects[type] ? type : Object.keys(db.objects).find(k => k.toLowerCase() === type.toLowerCase())) : undefined; }
function fieldName(type, f) { return Object.keys(fieldsOf(type)).find(k => k.toLowerCase() === f.toLowerCase()); }
function same(a, b) { return a && b && a.length >= 15 && b.length >= 15 && a.substr(0, 15) === b.substr(0, 15); }
function byId(id) {
  if (!id) return null;
  for (const t of Object.keys(db.records)) { const r = db.records[t].find(x => same(x.Id, id)); if (r) return { type: t, rec: r }; }
  return null;
}
class SfError extends Error { constructor(code, msg, http) { super(msg); this.code = code; this.http = http || 500; } }
function coerce(type, f, v) {
  if (v === null || v === undefined) return null;
  const ft = (fieldsOf(type)[f] || 'string').split(':')[0];
  if (ft === 'boolean') return v === true || String(v).toLowerCase() === 'true';
  if (['double', 'int', 'currency', 'percent'].includes(ft)) return v === '' ? null : Number(v);
  return String(v);
}
function setFields(type, rec, values, creating) {
  for (const [k, v] of Object.entries(values)) {
    const f = fieldName(type, k);
    if (!f) throw new SfError('INVALID_FIELD', `No such column '${k}' on entity '${type}'. If you are attempting to use a custom field, be sure to append the '__c' after the custom field name.`);
    if (f === 'Id' || SYS[f]) { if (creating || f !== 'Id') continue; }
    rec[f] = coerce(type, f, v);
  }
}
// Name of a person record is made of its first and last names
function derive(type, rec) {
  const f = fieldsOf(type);
  if (f.Name && f.LastName && f.FirstName) rec.Name = [rec.FirstName, rec.LastName].filter(x => x).join(' ') || null;
}
function createRec(type, values, userId) {
  const t = typeName(type);
  if (!t) throw new SfError('INVALID_TYPE', `sObject type '${type}' is not supported.`);
  const rec = {};
  setFields(t, rec, values, true);
  for (const [f, d] of Object.entries(db.objects[t].fields)) if (d.endsWith('!') && (rec[f] === undefined || rec[f] === null))
    return { error: { statusCode: 'REQUIRED_FIELD_MISSING', message: `Required fields are missing: [${f}]`, fields: [f] } };
  derive(t, rec);
  stamp(t, rec, userId);
  db.records[t].push(rec);
  push(t, rec, 'created');
  return { id: rec.Id };
}
function updateRec(values, nulls, userId) {
  const hit = byId(values.Id);
  if (!hit) return { error: { statusCode: 'ENTITY_IS_DELETED', message: 'entity is deleted', fields: [] } };
  const v = Object.assign({}, values); delete v.Id; delete v.type;
  setFields(hit.type, hit.rec, v, false);
  for (const n of nulls || []) { const f = fieldName(hit.type, n); if (f) hit.rec[f] = null; }
  derive(hit.type, hit.rec);
  hit.rec.LastModifiedDate = hit.rec.SystemModstamp = now();
  if (userId && fieldsOf(hit.type).LastModifiedById) hit.rec.LastModifiedById = userId;
  push(hit.type, hit.rec, 'updated');
  return { id: hit.rec.Id };
}
function deleteRec(id) {
  const hit = byId(id);
  if (!hit) return { error: { statusCode: 'ENTITY_IS_DELETED', message: 'entity is deleted', fields: [] } };
  db.records[hit.type] = db.records[hit.type].filter(r => r !== hit.rec);
  db.deleted = db.deleted || []; db.deleted.push({ type: hit.type, rec: hit.rec });
  push(hit.type, hit.rec, 'deleted');
  return { id: hit.rec.Id };
}
function undeleteRec(id) {
  const i = (db.deleted || []).findIndex(d => same(d.rec.Id, id));
  if (i < 0) return { error: { statusCode: 'UNDELETE_FAILED', message: 'Entity is not in the recycle bin', fields: [] } };
  const d = db.deleted.splice(i, 1)[0]; db.records[d.type].push(d.rec);
  return { id: d.rec.Id };
}

// ---------- sessions ----------
function login(username, password) {
  const u = db.records.User.find(x => String(x.Username).toLowerCase() === String(username || '').toLowerCase());
  if (!u || !u.IsActive || db.passwords[u.Username] !== password)
    throw new SfError('INVALID_LOGIN', 'Invalid username, password, security token; or user locked out.');
  const sid = db.org.Id.substr(0, 15) + '!' + crypto.randomBytes(24).toString('base64').replace(/[^A-Za-z0-9]/g, '');
  db.sessions = db.sessions || {}; db.sessions[sid] = u.Id; save();
  return { sid, user: u };
}
function session(sid) {
  const uid = sid && db.sessions && db.sessions[sid];
  const u = uid && db.records.User.find(x => x.Id === uid);
  if (!u) throw new SfError('INVALID_SESSION_ID', 'Invalid Session ID found in SessionHeader: Illegal Session', 401);
  return u;
}
function userInfo(u) {
  return {
    accessibilityMode: false, currencySymbol: '$', orgAttachmentFileSizeLimit: 5242880, orgDefaultCurrencyIsoCode: 'USD',
    orgDisallowHtmlAttachments: false, orgHasPersonAccounts: false, organizationId: db.org.Id, organizationMultiCurrency: false,
    organizationName: db.org.Name, profileId: u.ProfileId, roleId: null, sessionSecondsValid: 7200, userDefaultCurrencyIsoCode: null,
    userEmail: u.Email, userFullName: u.Name, userId: u.Id, userLanguage: u.LanguageLocaleKey || 'en_US', userLocale: u.LocaleSidKey || 'en_US',
    userName: u.Username, userTimeZone: u.TimeZoneSidKey || 'America/Los_Angeles', userType: u.UserType, userUiSkin: 'Theme3'
  };
}

// ---------- SOQL ----------
function lex(s) {
  const out = []; let i = 0;
  while (i < s.length) {
    const c = s[i];
    if (/\s/.test(c)) { i++; continue; }
    if (c === "'") {
      let v = ''; i++;
      while (i < s.length && s[i] !== "'") { if (s[i] === '\\') { i++; v += s[i] === 'n' ? '\n' : s[i]; } else v += s[i]; i++; }
      i++; out.push({ k: 's', v }); continue;
    }
    const m = /^(!=|<>|<=|>=|=|<|>|\(|\)|,|\{|\})/.exec(s.substr(i));
    if (m) { out.push({ k: 'p', v: m[1] }); i += m[1].length; continue; }
    const w = /^[^\s'(),=<>!{}]+/.exec(s.substr(i));
    out.push({ k: 'w', v: w[0] }); i += w[0].length;
  }
  return out;
}
function parseSoql(q) {
  const t = lex(q); let p = 0;
  const peek = () => t[p], kw = (w) => t[p] && t[p].k === 'w' && t[p].v.toLowerCase() === w;
  const want = (w) => { if (!kw(w)) throw new SfError('MALFORMED_QUERY', `unexpected token: '${t[p] ? t[p].v : 'end of query'}'`); p++; };
  want('select');
  const fields = [];
  for (;;) {
    const f = t[p++];
    if (t[p] && t[p].v === '(') { p += 2; fields.push({ count: true }); } else fields.push({ name: f.v });
    if (t[p] && t[p].v === ',') { p++; continue; }
    break;
  }
  want('from');
  const from = t[p++].v; let alias = null;
  if (t[p] && t[p].k === 'w' && !['where', 'order', 'limit', 'offset'].includes(t[p].v.toLowerCase())) alias = t[p++].v;
  let where = null, order = [], limit = null, offset = 0;
  function value() {
    const x = t[p++];
    if (x.k === 's') return x.v;
    const l = x.v.toLowerCase();
    if (l === 'true') return true; if (l === 'false') return false; if (l === 'null') return null;
    if (/^-?\d+(\.\d+)?$/.test(x.v)) return Number(x.v);
    return x.v;
  }
  function cond() {
    if (kw('not')) { p++; const c = cond(); return { not: c }; }
    if (peek().v === '(') { p++; const e = expr(); p++; return e; }
    const field = t[p++].v; let op = t[p++].v.toLowerCase();
    if (op === 'not' && kw('in')) { p++; op = 'not in'; }
    if (op === 'in' || op === 'not in') {
      p++; const vals = [];
      while (t[p].v !== ')') { if (t[p].v === ',') { p++; continue; } vals.push(value()); }
      p++; return { field, op, vals };
    }
    return { field, op, val: value() };
  }
  function expr() {
    let l = cond();
    while (kw('and') || kw('or')) { const op = t[p++].v.toLowerCase(); const r = cond(); l = { op, l, r }; }
    return l;
  }
  if (kw('where')) { p++; where = expr(); }
  if (kw('order')) {
    p++; want('by');
    for (;;) {
      const o = { field: t[p++].v, desc: false, nullsLast: false };
      if (kw('asc')) p++; else if (kw('desc')) { p++; o.desc = true; }
      if (kw('nulls')) { p++; o.nullsLast = kw('last'); p++; }
      order.push(o);
      if (t[p] && t[p].v === ',') { p++; continue; }
      break;
    }
  }
  if (kw('limit')) { p++; limit = Number(t[p++].v); }
  if (kw('offset')) { p++; offset = Number(t[p++].v); }
  return { fields, from, alias, where, order, limit, offset };
}
function strip(q, f) {
  if (q.alias && f.toLowerCase().startsWith(q.alias.toLowerCase() + '.')) return f.substr(q.alias.length + 1);
  return f;
}
// Resolves Field or Rel.Field on a record: returns { ok, v }.
function resolve(type, rec, f) {
  const parts = f.split('.');
  if (parts.length === 1) { const n = fieldName(type, f); return n ? { ok: true, v: rec[n] === undefined ? null : rec[n], name: n } : { ok: false }; }
  const rel = parts[0];
  const ref = fieldName(type, rel.endsWith('__r') ? rel.slice(0, -3) + '__c' : rel + 'Id');
  if (!ref || !fieldsOf(type)[ref].startsWith('reference')) return { ok: false };
  const hit = byId(rec[ref]);
  if (!hit) return { ok: true, v: null, rel: rel, relType: fieldsOf(type)[ref].split(':')[1] };
  const r = resolve(hit.type, hit.rec, parts.slice(1).join('.'));
  return Object.assign(r, { rel, relType: hit.type, relRec: hit.rec });
}
function cmp(a, b) {
  if (a === null || a === undefined) return b === null || b === undefined ? 0 : -1;
  if (b === null || b === undefined) return 1;
  if (typeof a === 'number' || typeof b === 'number') return Number(a) - Number(b);
  if (typeof a === 'boolean' || typeof b === 'boolean') return String(a) === String(b) ? 0 : (String(a) < String(b) ? -1 : 1);
  const x = String(a).toLowerCase(), y = String(b).toLowerCase();
  if (/^\d{4}-\d\d-\d\d/.test(x) && /^\d{4}-\d\d-\d\d/.test(y)) return Date.parse(x) - Date.parse(y);
  return x < y ? -1 : x > y ? 1 : 0;
}
function eq(type, name, a, b) {
  const ft = name && fieldsOf(type)[name];
  if (ft && (ft === 'id' || ft.startsWith('reference')) && typeof a === 'string' && typeof b === 'string') return same(a, b);
  return cmp(a, b) === 0;
}
function like(v, pat) {
  if (v === null || v === undefined) return false;
  const re = new RegExp('^' + String(pat).replace(/[.*+?^${}()|[\]\\]/g, '\\$&').replace(/%/g, '.*').replace(/_/g, '.') + '$', 'is');
  return re.test(String(v));
}
function test(q, type, rec, e) {
  if (!e) return true;
  if (e.not) return !test(q, type, rec, e.not);
  if (e.op === 'and') return test(q, type, rec, e.l) && test(q, type, rec, e.r);
  if (e.op === 'or') return test(q, type, rec, e.l) || test(q, type, rec, e.r);
  const r = resolve(type, rec, strip(q, e.field));
  if (!r.ok) throw new SfError('INVALID_FIELD', `No such column '${e.field}' on entity '${type}'.`);
  const v = r.v;
  switch (e.op) {
    case '=': return eq(type, r.name, v, e.val);
    case '!=': case '<>': return !eq(type, r.name, v, e.val);
    case '<': return v !== null && cmp(v, e.val) < 0;
    case '>': return v !== null && cmp(v, e.val) > 0;
    case '<=': return v !== null && cmp(v, e.val) <= 0;
    case '>=': return v !== null && cmp(v, e.val) >= 0;
    case 'like': return like(v, e.val);
    case 'in': return e.vals.some(x => eq(type, r.name, v, x));
    case 'not in': return !e.vals.some(x => eq(type, r.name, v, x));
  }
  throw new SfError('MALFORMED_QUERY', `unexpected token: '${e.op}'`);
}
function runSoql(soql) {
  const q = parseSoql(soql);
  const type = typeName(q.from);
  if (!type) throw new SfError('INVALID_TYPE', `sObject type '${q.from}' is not supported. If you are attempting to use a custom object, be sure to append the '__c' after the entity name.`);
  for (const f of q.fields) if (!f.count && !resolve(type, {}, strip(q, f.name)).ok)
    throw new SfError('INVALID_FIELD', `No such column '${f.name}' on entity '${type}'. If you are attempting to use a custom field, be sure to append the '__c' after the custom field name.`);
  let rows = db.records[type].filter(r => test(q, type, r, q.where));
  if (q.order.length) rows = rows.slice().sort((a, b) => {
    for (const o of q.order) {
      const x = resolve(type, a, strip(q, o.field)).v, y = resolve(type, b, strip(q, o.field)).v;
      const c = (x === null) !== (y === null) ? ((x === null) === o.nullsLast ? 1 : -1) * (o.desc ? -1 : 1) : cmp(x, y);
      if (c) return o.desc ? -c : c;
    }
    return 0;
  });
  rows = rows.slice(q.offset || 0, q.limit !== null ? (q.offset || 0) + q.limit : undefined);
  if (q.fields.length === 1 && q.fields[0].count) return { type, count: rows.length, rows: [], q };
  return { type, rows, q };
}
// One record as an ordered list of [name, value | {type, fields}] in the order the fields were asked.
function project(res, rec) {
  const out = [];
  for (const f of res.q.fields) {
    const name = strip(res.q, f.name), r = resolve(res.type, rec, name);
    if (!r.rel) { out.push([r.name, r.v]); continue; }
    let slot = out.find(x => x[0] === r.rel && x[1] && x[1].sub === true);
    if (!slot) { slot = [r.rel, { sub: true, type: r.relType, fields: [], nil: !r.relRec }]; out.push(slot); }
    if (r.relRec) slot[1].fields.push([r.name, r.v]);
  }
  return out;
}

// ---------- XML ----------
function parseXml(s) {
  const root = { name: '#root', attrs: {}, kids: [], text: '' }, stack = [root];
  const re = /<!\[CDATA\[([\s\S]*?)\]\]>|<!--[\s\S]*?-->|<\?[\s\S]*?\?>|<\/([^\s>]+)\s*>|<([^\s>\/]+)((?:\s+[^\s=>\/]+\s*=\s*(?:"[^"]*"|'[^']*'))*)\s*(\/?)>|([^<]+)/g;
  let m;
  while ((m = re.exec(s))) {
    const top = stack[stack.length - 1];
    if (m[1] !== undefined) top.text += m[1];
    else if (m[2]) stack.pop();
    else if (m[3]) {
      const attrs = {}; const ar = /([^\s=]+)\s*=\s*(?:"([^"]*)"|'([^']*)')/g; let a;
      while ((a = ar.exec(m[4]))) attrs[a[1]] = unesc(a[2] !== undefined ? a[2] : a[3]);
      const el = { name: m[3], local: m[3].replace(/^.*:/, ''), attrs, kids: [], text: '' };
      top.kids.push(el); if (!m[5]) stack.push(el);
    } else if (m[6]) top.text += unesc(m[6]);
  }
  return root;
}
function unesc(s) {
  return s.replace(/&(#x[0-9a-f]+|#\d+|lt|gt|amp|quot|apos);/gi, (x, e) => e[0] === '#' ? String.fromCodePoint(e[1] === 'x' || e[1] === 'X' ? parseInt(e.substr(2), 16) : +e.substr(1)) : { lt: '<', gt: '>', amp: '&', quot: '"', apos: "'" }[e.toLowerCase()]);
}
function esc(s) { return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;'); }
const kid = (el, n) => el && el.kids.find(k => k.local === n);
const kids = (el, n) => el ? el.kids.filter(k => k.local === n) : [];
const isNil = (el) => Object.entries(el.attrs).some(([k, v]) => /(^|:)nil$/.test(k) && v === 'true');
const txt = (el) => el ? (isNil(el) ? null : el.text) : undefined;
function fmt(v) { return typeof v === 'boolean' ? String(v) : String(v); }
// Partner sObject XML body (inside <records>/<result>/<record> ...).
function sobjXml(type, rec, proj, bId) { // bId: retrieve() gives the Id whether or not fieldList names it
  let x = `<sf:type>${esc(type)}</sf:type>` + (rec && rec.Id && (bId || proj.some(p => p[0] === 'Id')) ? `<sf:Id>${rec.Id}</sf:Id>` : '<sf:Id xsi:nil="true"/>');
  for (const [n, v] of proj) {
    if (v && v.sub === true) x += v.nil ? `<sf:${n} xsi:nil="true"/>` : `<sf:${n} xsi:type="sf:sObject">${sobjXml(v.type, null, v.fields)}</sf:${n}>`;
    else x += v === null || v === undefined ? `<sf:${n} xsi:nil="true"/>` : `<sf:${n}>${esc(fmt(v))}</sf:${n}>`;
  }
  return x;
}
function obj2xml(o) {
  let x = '';
  const one = (k, v) => {
    if (v === null || v === undefined) x += `<${k} xsi:nil="true"/>`;
    else if (typeof v === 'object') x += v.__raw !== undefined ? `<${k}${v.attr || ''}>${v.__raw}</${k}>` : `<${k}>${obj2xml(v)}</${k}>`;
    else x += `<${k}>${esc(v)}</${k}>`;
  };
  for (const [k, v] of Object.entries(o)) if (Array.isArray(v)) v.forEach(i => one(k, i)); else one(k, v);
  return x;
}
const ENV = '<?xml version="1.0" encoding="UTF-8"?><soapenv:Envelope xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema"';
function soapOk(ns, op, inner) {
  return `${ENV} xmlns="${ns}" xmlns:sf="urn:sobject.partner.soap.sforce.com"><soapenv:Body><${op}Response>${inner}</${op}Response></soapenv:Body></soapenv:Envelope>`;
}
function soapFault(e) {
  const code = e.code || 'UNKNOWN_EXCEPTION', kind = code === 'INVALID_LOGIN' ? 'LoginFault' : code === 'INVALID_FIELD' ? 'InvalidFieldFault' : code === 'INVALID_TYPE' ? 'InvalidSObjectFault' : code === 'MALFORMED_QUERY' ? 'MalformedQueryFault' : 'UnexpectedErrorFault';
  return `${ENV} xmlns:sf="urn:fault.partner.soap.sforce.com"><soapenv:Body><soapenv:Fault xmlns:sf="urn:fault.partner.soap.sforce.com"><faultcode>sf:${code}</faultcode><faultstring>${esc(code + ': ' + e.message)}</faultstring><detail><sf:${kind} xsi:type="sf:${kind}"><sf:exceptionCode>${code}</sf:exceptionCode><sf:exceptionMessage>${esc(e.message)}</sf:exceptionMessage></sf:${kind}></detail></soapenv:Fault></soapenv:Body></soapenv:Envelope>`;
}
function saveXml(r) {
  return r.error ? { errors: [{ fields: r.error.fields || [], message: r.error.message, statusCode: r.error.statusCode }], id: null, success: 'false' } : { id: r.id, success: 'true' };
}
function readSObject(el) {
  const o = { type: txt(kid(el, 'type')) }, nulls = kids(el, 'fieldsToNull').map(txt);
  for (const k of el.kids) if (!['type', 'fieldsToNull'].includes(k.local)) { const v = txt(k); if (k.local === 'Id' && !v) continue; o[k.local] = v; }
  return { o, nulls };
}

// ---------- describe ----------
const SOAP_T = { id: 'tns:ID', reference: 'tns:ID', boolean: 'xsd:boolean', double: 'xsd:double', currency: 'xsd:double', percent: 'xsd:double', int: 'xsd:int', date: 'xsd:date', datetime: 'xsd:dateTime', base64: 'xsd:base64Binary' };
function describeFields(type) {
  return Object.entries(fieldsOf(type)).map(([n, d]) => {
    const [ft, arg] = d.replace(/!$/, '').split(':'), sys = !!SYS[n] || n === 'Id';
    return {
      name: n, type: ft, label: n.replace(/__c$/, '').replace(/^[A-Za-z]+__/, '').replace(/_/g, ' '), custom: n.endsWith('__c'),
      createable: !sys && ft !== 'autonumber', updateable: !sys, nillable: !d.endsWith('!') && n !== 'Id' && ft !== 'boolean',
      length: ['string', 'picklist', 'textarea', 'email', 'phone', 'url', 'multipicklist'].includes(ft) ? (ft === 'textarea' ? 32768 : 255) : (ft === 'id' || ft === 'reference' ? 18 : 0),
      referenceTo: ft === 'reference' ? [arg] : [], relationshipName: ft === 'reference' ? (n.endsWith('__c') ? n.slice(0, -3) + '__r' : n.replace(/Id$/, '')) : null,
      soapType: SOAP_T[ft] || 'xsd:string', nameField: n === 'Name', filterable: ft !== 'textarea', sortable: ft !== 'textarea',
      picklistValues: ft === 'picklist' || ft === 'multipicklist' ? (arg || '').split('|').map(v => ({ active: true, defaultValue: false, label: v, value: v, validFor: null })) : []
    };
  });
}
function describe(type) {
  const t = typeName(type);
  if (!t) throw new SfError('INVALID_TYPE', `sObject type '${type}' is not supported.`);
  const o = db.objects[t];
  const children = [];
  for (const [ct, co] of Object.entries(db.objects)) for (const [n, d] of Object.entries(co.fields)) if (d.replace(/!$/, '') === 'reference:' + t) children.push({ childSObject: ct, field: n });
  return { name: t, label: o.label || t, labelPlural: (o.label || t) + 's', keyPrefix: o.prefix, custom: t.endsWith('__c'), fields: describeFields(t), children };
}
const FLAGS = ['activateable', 'createable', 'custom', 'customSetting', 'deletable', 'deprecatedAndHidden', 'feedEnabled', 'keyPrefix', 'label', 'labelPlural', 'layoutable', 'mergeable', 'name', 'queryable', 'replicateable', 'retrieveable', 'searchable', 'triggerable', 'undeletable', 'updateable'];
function flags(d) {
  const o = {};
  for (const f of FLAGS) o[f] = d[f] !== undefined ? d[f] : ['activateable', 'customSetting', 'deprecatedAndHidden', 'feedEnabled'].includes(f) ? false : true;
  return o;
}
function describeXml(d) {
  const o = {}, fl = flags(d);
  const all = Object.assign({}, fl, {
    childRelationships: d.children.map(c => ({ cascadeDelete: 'false', childSObject: c.childSObject, field: c.field, relationshipName: null })),
    fields: d.fields.map(f => ({ autoNumber: 'false', byteLength: f.length * 3, calculated: 'false', caseSensitive: 'false', createable: f.createable, custom: f.custom, defaultedOnCreate: String(!!SYS[f.name]), externalId: 'false', filterable: f.filterable, htmlFormatted: 'false', idLookup: String(f.name === 'Id'), label: f.label, length: f.length, name: f.name, nameField: f.nameField, nillable: f.nillable, picklistValues: f.picklistValues.map(p => ({ active: 'true', defaultValue: 'false', label: p.label, value: p.value })), precision: 0, referenceTo: f.referenceTo, relationshipName: f.relationshipName, scale: 0, soapType: f.soapType, sortable: f.sortable, type: f.type, unique: 'false', updateable: f.updateable })),
    recordTypeInfos: []
  });
  for (const k of Object.keys(all).sort((a, b) => a.toLowerCase() < b.toLowerCase() ? -1 : 1)) o[k] = all[k];
  return obj2xml(o);
}

// ---------- partner SOAP ----------
function partner(env) {
  const body = kid(kid(env, 'Envelope'), 'Body'), call = body.kids[0], op = call.local;
  const hdr = kid(kid(env, 'Envelope'), 'Header');
  if (op === 'login') {
    const { sid, user } = login(txt(kid(call, 'username')), txt(kid(call, 'password')));
    const url = `${BASE}/services/Soap/u/51.0/${db.org.Id.substr(0, 15)}`;
    return { result: { metadataServerUrl: `${BASE}/services/Soap/m/51.0/${db.org.Id.substr(0, 15)}`, passwordExpired: 'false', sandbox: String(!!db.org.IsSandbox), serverUrl: url, sessionId: sid, userId: user.Id, userInfo: userInfo(user) } };
  }
  const user = session(txt(kid(kid(hdr, 'SessionHeader'), 'sessionId')));
  const batch = Math.min(2000, +txt(kid(kid(hdr, 'QueryOptions'), 'batchSize')) || 500);
  switch (op) {
    case 'getUserInfo': return { result: userInfo(user) };
    case 'query': case 'queryAll': return queryXml(runSoql(txt(kid(call, 'queryString'))), 0, batch);
    case 'queryMore': {
      const loc = txt(kid(call, 'queryLocator')), c = cursors.get(String(loc).split('-')[0]);
      if (!c) throw new SfError('INVALID_QUERY_LOCATOR', 'invalid query locator');
      return queryXml(c.res, +loc.split('-')[1], c.batch);
    }
    case 'create': return { result: kids(call, 'sObjects').map(el => { const { o } = readSObject(el); const t = o.type; delete o.type; return saveXml(createRec(t, o, user.Id)); }) };
    case 'update': return { result: kids(call, 'sObjects').map(el => { const { o, nulls } = readSObject(el); return saveXml(updateRec(o, nulls, user.Id)); }) };
    case 'delete': return { result: kids(call, 'ids').map(el => saveXml(deleteRec(txt(el)))) };
    case 'undelete': return { result: kids(call, 'ids').map(el => saveXml(undeleteRec(txt(el)))) };
    case 'retrieve': {
      const type = typeName(txt(kid(call, 'sObjectType')));
      if (!type) throw new SfError('INVALID_TYPE', `sObject type '${txt(kid(call, 'sObjectType'))}' is not supported.`);
      const res = { type, q: { fields: txt(kid(call, 'fieldList')).split(',').map(s => ({ name: s.trim() })), alias: type } }; // fields may be qualified with the object's name, as in SOQL
      return { result: kids(call, 'ids').map(el => { const r = db.records[type].find(x => same(x.Id, txt(el))); return r ? { __raw: sobjXml(type, r, project(res, r), true), attr: ' xsi:type="sf:sObject"' } : null; }) };
    }
    case 'describeGlobal': {
      const names = Object.keys(db.objects);
      return { result: { encoding: 'UTF-8', maxBatchSize: 200, sobjects: names.map(n => flags(Object.assign(describe(n), { fields: undefined }))).map(f => { const o = {}; for (const k of FLAGS) o[k] = f[k]; return o; }), types: names } };
    }
    case 'describeSObject': return { result: { __raw: describeXml(describe(txt(kid(call, 'sObjectType')))) } };
    case 'describeSObjects': return { result: kids(call, 'sObjectType').map(el => ({ __raw: describeXml(describe(txt(el))) })) };
    case 'describeLayout': {
      const d = describe(txt(kid(call, 'sObjectType')));
      const rl = d.children.map(c => ({ columns: [{ field: c.childSObject + '.Name', format: null, label: 'Name', name: 'Name' }], custom: String(c.childSObject.endsWith('__c')), field: c.field, label: db.objects[c.childSObject].label || c.childSObject, limitRows: 5, name: c.childSObject.replace(/__c$/, '__r'), sobject: c.childSObject }));
      return { result: { layouts: [{ id: db.objects[d.name].prefix.replace(/^.../, '00h') + '000000000001', relatedLists: rl }], recordTypeMappings: [], recordTypeSelectorRequired: 'false' } };
    }
    case 'search': return { result: searchXml(txt(kid(call, 'searchString'))) };
  }
  throw new SfError('INVALID_OPERATION', `The operation '${op}' is not available in this stand-in.`);
}
const cursors = new Map();
function queryXml(res, from, batch) {
  if (res.count !== undefined) return { result: { done: 'true', queryLocator: null, size: res.count } };
  const rows = res.rows.slice(from, from + batch), more = from + batch < res.rows.length;
  let key = null;
  if (more) { key = '01g' + crypto.randomBytes(6).toString('hex').toUpperCase(); cursors.set(key, { res, batch }); }
  return { result: { done: String(!more), queryLocator: more ? `${key}-${from + batch}` : null, records: rows.map(r => ({ __raw: sobjXml(res.type, r, project(res, r)), attr: ' xsi:type="sf:sObject"' })), size: res.rows.length } };
}
function searchXml(sosl) {
  const m = /^\s*FIND\s*\{([^}]*)\}\s*(?:IN\s+\w+\s+FIELDS\s*)?RETURNING\s+(.+)$/i.exec(sosl);
  if (!m) throw new SfError('MALFORMED_SEARCH', 'No search term found.');
  const term = m[1].replace(/\*/g, '%'), recs = [];
  for (const part of m[2].match(/\w+\s*(\([^)]*\))?/g)) {
    const om = /(\w+)\s*(?:\(([^)]*)\))?/.exec(part), type = typeName(om[1]);
    if (!type) throw new SfError('INVALID_TYPE', `sObject type '${om[1]}' is not supported.`);
    const fields = (om[2] || 'Id').split(',').map(s => s.trim());
    const res = { type, q: { fields: fields.map(name => ({ name })), alias: null } };
    for (const r of db.records[type]) if (fields.some(f => f !== 'Id' && like(resolve(type, r, f).v, '%' + term + '%')))
      recs.push({ record: { __raw: sobjXml(type, r, project(res, r)), attr: ' xsi:type="sf:sObject"' } });
  }
  return { searchRecords: recs };
}

// ---------- Apex class SFWebServiceFTPAttachment ----------
const APEX_NS = 'http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment';
const APEX_TYPES = { account: 'Account', contact: 'Contact', subscription: 'Subscription__c', opp: 'Opportunity', subscriptionRequest: 'SubscriptionRequest__c' };
function apex(env) {
  const hdr = kid(kid(env, 'Envelope'), 'Header'), call = kid(kid(env, 'Envelope'), 'Body').kids[0];
  // Mono's WCF writes message headers with the data contract serializer (sessionIdField)
  const sh = kid(hdr, 'SessionHeader');
  const user = session(txt(kid(sh, 'sessionId') || kid(sh, 'sessionIdField')));
  const ids = {};
  for (const p of ['account', 'contact', 'subscription', 'opp', 'subscriptionRequest']) {
    for (const el of kids(call, p)) {
      if (isNil(el)) continue;
      const type = APEX_TYPES[p], o = {};
      // the Apex class reads the fields it knows; nil elements are left unset
      for (const k of el.kids) if (k.local !== 'fieldsToNull' && !isNil(k) && fieldName(type, k.local)) o[fieldName(type, k.local)] = txt(k);
      const link = (f, t) => { if (fieldsOf(type)[f] && !o[f] && ids[t]) o[f] = ids[t]; };
      link('AccountId', 'Account'); link('Account__c', 'Account'); link('Contact__c', 'Contact'); link('Subscription__c', 'Subscription__c');
      const r = o.Id && byId(o.Id) ? updateRec(o, [], user.Id) : createRec(type, Object.fromEntries(Object.entries(o).filter(([k]) => k !== 'Id')), user.Id);
      if (r.error) return `<result><fields>${esc((r.error.fields || []).join(','))}</fields><message>${esc(r.error.message)}</message><statusCode>${r.error.statusCode}</statusCode></result>`;
      ids[type] = r.id;
    }
  }
  return '<result xsi:nil="true"/>';
}

// ---------- CometD (Bayeux long polling) ----------
const clients = new Map();
function push(type, rec, kind) {
  for (const t of db.records.PushTopic || []) {
    let res;
    try { res = runSoql(t.Query); } catch (e) { continue; }
    if (res.type !== type || (kind === 'created' && t.NotifyForOperationCreate === false) || (kind === 'updated' && t.NotifyForOperationUpdate === false)) continue;
    if (kind !== 'deleted' && !test(res.q, type, rec, res.q.where)) continue;
    const sobject = {};
    for (const [n, v] of project(res, rec)) sobject[n] = v && v.sub === true ? null : v;
    db.replay = (db.replay || 0) + 1;
    const msg = { channel: '/topic/' + t.Name, data: { event: { type: kind, createdDate: now(), replayId: db.replay }, sobject } };
    for (const c of clients.values()) if (c.subs.has(msg.channel)) { c.queue.push(msg); flush(c); }
  }
}
function flush(c) {
  if (!c.waiting || !c.queue.length) return;
  const w = c.waiting; c.waiting = null; clearTimeout(w.timer);
  w.send(c.queue.splice(0).concat([w.reply]));
}
function cometd(req, res, body) {
  const auth = (req.headers.authorization || '').replace(/^(OAuth|Bearer)\s+/i, '');
  let user;
  try { user = session(auth); } catch (e) { return send(res, 401, 'text/plain', '401::Authentication invalid'); }
  let msgs; try { msgs = JSON.parse(body); } catch (e) { return send(res, 400, 'text/plain', 'bad json'); }
  if (!Array.isArray(msgs)) msgs = [msgs];
  const out = []; let hold = null;
  for (const m of msgs) {
    const r = { channel: m.channel, id: m.id, clientId: m.clientId, successful: true };
    const c = m.clientId && clients.get(m.clientId);
    if (m.channel === '/meta/handshake') {
      const id = crypto.randomBytes(12).toString('hex');
      clients.set(id, { id, user: user.Id, subs: new Set(), queue: [], waiting: null });
      Object.assign(r, { clientId: id, version: '1.0', minimumVersion: '1.0', supportedConnectionTypes: ['long-polling'], advice: { reconnect: 'retry', interval: 0, timeout: POLL_MS } });
    } else if (!c) {
      Object.assign(r, { successful: false, error: '403::Unknown client', advice: { reconnect: 'handshake', interval: 0 } });
    } else if (m.channel === '/meta/connect') {
      r.advice = { reconnect: 'retry', interval: 0, timeout: POLL_MS };
      if (!c.connected || c.queue.length || m.advice && m.advice.timeout === 0) { c.connected = true; out.push(...c.queue.splice(0)); }
      else hold = { c, reply: r };
      if (hold) continue;
    } else if (m.channel === '/meta/subscribe') {
      const name = String(m.subscription || '').replace(/^\/topic\//, '');
      if (!(db.records.PushTopic || []).some(t => t.Name === name)) Object.assign(r, { successful: false, subscription: m.subscription, error: '400::The channel you requested to subscribe to does not exist {' + m.subscription + '}' });
      else { c.subs.add(m.subscription); r.subscription = m.subscription; }
    } else if (m.channel === '/meta/unsubscribe') { c.subs.delete(m.subscription); r.subscription = m.subscription; }
    else if (m.channel === '/meta/disconnect') { clients.delete(c.id); if (c.waiting) { const w = c.waiting; c.waiting = null; clearTimeout(w.timer); w.send([w.reply]); } }
    else Object.assign(r, { successful: false, error: '403::Publish denied' });
    out.push(r);
  }
  if (!hold) return send(res, 200, 'application/json', JSON.stringify(out));
  const c = hold.c;
  if (c.waiting) { const w = c.waiting; c.waiting = null; clearTimeout(w.timer); w.send([w.reply]); }
  c.waiting = { reply: hold.reply, send: (arr) => send(res, 200, 'application/json', JSON.stringify(out.concat(arr))) };
  c.waiting.timer = setTimeout(() => { if (c.waiting) { const w = c.waiting; c.waiting = null; w.send([w.reply]); } }, POLL_MS);
  const mine = c.waiting;
  res.on('close', () => { if (c.waiting === mine) { clearTimeout(mine.timer); c.waiting = null; } });
}

// ---------- REST (OAuth password flow + /services/data) ----------
function restRecord(type, r, fields) {
  const o = { attributes: { type, url: `/services/data/v27.0/sobjects/${type}/${r.Id}` } };
  for (const f of fields || Object.keys(fieldsOf(type))) o[f] = r[f] === undefined ? null : r[f];
  return o;
}
function rest(req, res, url, body, user) {
  const m = /^\/services\/data\/v([\d.]+)\/(.*)$/.exec(url.pathname), p = m[2].replace(/\/$/, '').split('/');
  const json = (code, o) => send(res, code, 'application/json', o === undefined ? '' : JSON.stringify(o));
  if (p[0] === 'query' || p[0] === 'queryAll') {
    const r = runSoql(url.searchParams.get('q'));
    if (r.count !== undefined) return json(200, { totalSize: r.count, done: true, records: [] });
    return json(200, { totalSize: r.rows.length, done: true, records: r.rows.map(x => { const o = { attributes: { type: r.type, url: `/services/data/v${m[1]}/sobjects/${r.type}/${x.Id}` } }; for (const [n, v] of project(r, x)) o[n] = v && v.sub === true ? (v.nil ? null : Object.fromEntries(v.fields)) : v; return o; }) });
  }
  if (p[0] !== 'sobjects') return json(404, [{ errorCode: 'NOT_FOUND', message: 'The requested resource does not exist' }]);
  if (p.length === 1) return json(200, { encoding: 'UTF-8', maxBatchSize: 200, sobjects: Object.keys(db.objects).map(n => flags(describe(n))) });
  const type = typeName(p[1]);
  if (!type) return json(404, [{ errorCode: 'NOT_FOUND', message: `The requested resource does not exist` }]);
  if (p[2] === 'describe') { const d = describe(type); return json(200, Object.assign(flags(d), { fields: d.fields.map(f => Object.assign({}, f, { controllerName: null, dependentPicklist: false })) })); }
  if (req.method === 'POST' && p.length === 2) {
    let values;
    const ct = req.headers['content-type'] || '';
    if (/multipart\/form-data/i.test(ct)) {
      const parts = multipart(body, /boundary=("?)([^";]+)\1/i.exec(ct)[2]);
      const ent = parts.find(x => /entity_/i.test(x.name)); values = JSON.parse(ent.data.toString('utf8'));
      for (const x of parts) if (x !== ent) values[x.name] = x.data.toString('base64');
    } else values = JSON.parse(body.toString('utf8'));
    const r = createRec(type, values, user.Id);
    save();
    return r.error ? json(400, [{ errorCode: r.error.statusCode, message: r.error.message, fields: r.error.fields }]) : json(201, { id: r.id, success: true, errors: [] });
  }
  const hit = db.records[type].find(x => same(x.Id, p[2]));
  if (!hit) return json(404, [{ errorCode: 'NOT_FOUND', message: 'Provided external ID field does not exist or is not accessible: ' + p[2] }]);
  if (req.method === 'GET') return json(200, restRecord(type, hit, url.searchParams.get('fields') ? ['Id'].concat(url.searchParams.get('fields').split(',')) : null));
  if (req.method === 'PATCH') { const r = updateRec(Object.assign(JSON.parse(body.toString('utf8')), { Id: hit.Id }), [], user.Id); save(); return r.error ? json(400, [{ errorCode: r.error.statusCode, message: r.error.message }]) : json(204); }
  if (req.method === 'DELETE') { deleteRec(hit.Id); save(); return json(204); }
  return json(405, [{ errorCode: 'METHOD_NOT_ALLOWED', message: 'HTTP Method not allowed' }]);
}
function multipart(buf, boundary) {
  const out = [], sep = Buffer.from('--' + boundary);
  let i = buf.indexOf(sep);
  while (i >= 0) {
    const next = buf.indexOf(sep, i + sep.length);
    if (next < 0) break;
    const part = buf.slice(i + sep.length, next), he = part.indexOf('\r\n\r\n');
    if (he >= 0) {
      const head = part.slice(0, he).toString('utf8'), nm = /name=["']?([^"';\r\n]+)/i.exec(head);
      let data = part.slice(he + 4); if (data.slice(-2).toString() === '\r\n') data = data.slice(0, -2);
      if (nm) out.push({ name: nm[1], data });
    }
    i = next;
  }
  return out;
}
function oauth(res, body) {
  const f = new URLSearchParams(body.toString('utf8'));
  const app = (db.connectedApps || []).find(a => a.client_id === f.get('client_id'));
  if (f.get('grant_type') !== 'password') return send(res, 400, 'application/json', JSON.stringify({ error: 'unsupported_grant_type', error_description: 'grant type not supported' }));
  if (!app || app.client_secret !== f.get('client_secret')) return send(res, 400, 'application/json', JSON.stringify({ error: 'invalid_client_id', error_description: 'client identifier invalid' }));
  try {
    const { sid, user } = login(f.get('username'), f.get('password'));
    send(res, 200, 'application/json', JSON.stringify({ access_token: sid, instance_url: BASE, id: `${BASE}/id/${db.org.Id}/${user.Id}`, token_type: 'Bearer', issued_at: String(Date.now()), signature: crypto.createHmac('sha256', app.client_secret).update(BASE + Date.now()).digest('base64') }));
  } catch (e) { send(res, 400, 'application/json', JSON.stringify({ error: 'invalid_grant', error_description: 'authentication failure' })); }
}

// ---------- HTTP ----------
function send(res, code, type, body) {
  if (res.writableEnded) return;
  res.writeHead(code, type ? { 'Content-Type': type + (type.startsWith('text/xml') ? '' : '; charset=UTF-8') } : {});
  res.end(body);
}
function handle(req, res, body) {
  if (req.headers.host) BASE = 'https://' + req.headers.host.replace(/:443$/, '');
  const url = new URL(req.url.replace(/^\/+/, '/'), BASE);
  try {
    if (/^\/services\/Soap\/[uc]\//i.test(url.pathname)) {
      let out;
      try { out = soapOk('urn:partner.soap.sforce.com', kid(kid(parseXml(body.toString('utf8')), 'Envelope'), 'Body').kids[0].local, obj2xml(partner(parseXml(body.toString('utf8'))))); save(); }
      catch (e) { if (!(e instanceof SfError)) console.error(e); return send(res, 500, 'text/xml; charset=utf-8', soapFault(e instanceof SfError ? e : new SfError('UNKNOWN_EXCEPTION', e.message))); }
      return send(res, 200, 'text/xml; charset=utf-8', out);
    }
    if (/^\/services\/Soap\/class\/SFWebServiceFTPAttachment/i.test(url.pathname)) {
      const env = parseXml(body.toString('utf8')), op = kid(kid(env, 'Envelope'), 'Body').kids[0].local;
      try { const inner = apex(env); save(); return send(res, 200, 'text/xml; charset=utf-8', `${ENV}><soapenv:Body><${op}Response xmlns="${APEX_NS}">${inner}</${op}Response></soapenv:Body></soapenv:Envelope>`); }
      catch (e) { return send(res, 500, 'text/xml; charset=utf-8', soapFault(e instanceof SfError ? e : new SfError('UNKNOWN_EXCEPTION', e.message))); }
    }
    if (url.pathname === '/services/oauth2/token') return oauth(res, body);
    if (/^\/cometd\//.test(url.pathname)) return cometd(req, res, body.toString('utf8'));
    if (/^\/services\/data\/v/.test(url.pathname)) {
      let user;
      try { user = session((req.headers.authorization || '').replace(/^(Bearer|OAuth)\s+/i, '')); }
      catch (e) { return send(res, 401, 'application/json', JSON.stringify([{ errorCode: 'INVALID_SESSION_ID', message: 'Session expired or invalid' }])); }
      return rest(req, res, url, body, user);
    }
    send(res, 404, 'text/plain', 'Not found');
  } catch (e) {
    if (!(e instanceof SfError)) console.error(e);
    send(res, e.http && e.http !== 500 ? e.http : 400, 'application/json', JSON.stringify([{ errorCode: e.code || 'UNKNOWN_EXCEPTION', message: e.message }]));
  }
}
load();
const server = https.createServer({ key: fs.readFileSync(path.join(CERT, 'server.key')), cert: fs.readFileSync(path.join(CERT, 'server.crt')) }, (req, res) => {
  const chunks = [];
  req.on('data', c => chunks.push(c));
  req.on('end', () => handle(req, res, Buffer.concat(chunks)));
});
// Keeps an idle connection longer than the 100 s that the site's HttpWebRequest does, so the client closes it first.
server.keepAliveTimeout = 120000;
server.listen(PORT, BIND, () => console.log(`salesforce stand-in on https://${HOST}:${PORT} (${BIND})`));
