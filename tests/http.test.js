// Against the program started by start.sh on a freshly loaded db/crm.sql.
const test = require('node:test');
const assert = require('node:assert');

const base = 'http://127.0.0.1:8080';

async function request(path, cookie, form) {
  const res = await fetch(base + path, {
    method: form ? 'POST' : 'GET',
    redirect: 'manual',
    headers: { cookie: cookie || '', 'content-type': 'application/x-www-form-urlencoded' },
    body: form && new URLSearchParams(form),
  });
  return { status: res.status, location: res.headers.get('location'), cookie: (res.headers.get('set-cookie') || '').split(';')[0], text: await res.text() };
}

async function signIn(userName, password) {
  const res = await request('/Home/Login', null, { userName, password });
  assert.strictEqual(res.location, '/Admin/TicketsAdmin/TicketAnalytics', `${userName} signs in`);
  return res.cookie;
}

test('signing in and out', async () => {
  for (const form of [{ userName: 'admin', password: 'wrong' }, { userName: '', password: 'admin123' }, { userName: 'admin', password: '' }]) {
    const res = await request('/Home/Login', null, form);
    assert.strictEqual(res.status, 200);
    assert.match(res.text, /The user name or password is wrong/);
  }
  const cookie = await signIn('admin', 'admin123');
  assert.match(cookie, /^ASP\.NET_SessionId=/);
  const page = await request('/Admin/TicketsAdmin/TicketAnalytics', cookie);
  assert.strictEqual(page.status, 200);
  assert.match(page.text, /text-transform:capitalize;">admin </);

  await request('/Home/Login', cookie); // the Logout link
  for (const path of ['/Admin/TicketsAdmin/TicketAnalytics', '/Admin/TicketsAdmin/getTicketAnalytics?type=1', '/Home/ChangePassword']) {
    const res = await request(path, cookie);
    assert.strictEqual(res.status, 302, path);
    assert.strictEqual(res.location, '/', path);
  }
});

test('Ticket Analytics counts by brand, group and user, within From and To', async () => {
  const cookie = await signIn('admin', 'admin123');
  const counts = async (query) => JSON.parse((await request('/Admin/TicketsAdmin/getTicketAnalytics?' + query, cookie)).text);
  assert.deepStrictEqual(await counts('type=1&from=&to='), [[
    { Id: 1, Name: 'Acme', Open: 2, Pending: 2, Closed: 1 },
    { Id: 2, Name: 'Globex', Open: 2, Pending: 1, Closed: 1 },
    { Id: 3, Name: 'Initech', Open: 1, Pending: 0, Closed: 2 }]]);
  assert.deepStrictEqual(await counts('type=2&from=&to='), [[
    { Id: 1, Name: 'Billing', Open: 3, Pending: 1, Closed: 2 },
    { Id: 2, Name: 'Technical', Open: 2, Pending: 2, Closed: 2 }]]);
  assert.deepStrictEqual(await counts('type=3&from=&to='), [[
    { Id: 1, Name: 'admin', Open: 2, Pending: 1, Closed: 1 },
    { Id: 3, Name: 'meena', Open: 1, Pending: 2, Closed: 1 },
    { Id: 2, Name: 'ravi', Open: 2, Pending: 0, Closed: 2 }]]);
  // To takes in its whole day (ticket 8 at 23:30).
  assert.deepStrictEqual(await counts('type=1&from=02-Dec-2026&to=05-Dec-2026'), [[
    { Id: 1, Name: 'Acme', Open: 0, Pending: 0, Closed: 1 },
    { Id: 2, Name: 'Globex', Open: 2, Pending: 1, Closed: 0 },
    { Id: 3, Name: 'Initech', Open: 1, Pending: 0, Closed: 1 }]]);
  assert.deepStrictEqual(await counts('type=1&from=10-Dec-2026&to='), [[]]);
});

test('ticket lists of one row and of all tickets', async () => {
  const cookie = await signIn('admin', 'admin123');
  const tickets = (text) => [...text.matchAll(/<tr><td>(\d+)<\/td>/g)].map((m) => Number(m[1]));
  const det = await request('/Admin/TicketsAdmin/TicketAnalyticsDet?id=2&Type=1&from=02-Dec-2026&to=05-Dec-2026', cookie);
  assert.match(det.text, /Brand: Globex/);
  assert.deepStrictEqual(tickets(det.text), [4, 5, 6]);
  const home = await request('/Admin/TicketsAdmin/Home', cookie);
  assert.deepStrictEqual(tickets(home.text), [1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12]);
});

test('changing the password', async () => {
  let cookie = await signIn('pwtest', 'pwtest123');
  for (const [form, message] of [[{ currentPassword: 'wrong', newPassword: 'new456' }, /The current password is wrong/],
    [{ currentPassword: 'pwtest123', newPassword: '' }, /Enter a new password/]]) {
    const res = await request('/Home/ChangePassword', cookie, form);
    assert.strictEqual(res.status, 200);
    assert.match(res.text, message);
  }
  cookie = await signIn('pwtest', 'pwtest123');

  const res = await request('/Home/ChangePassword', cookie, { currentPassword: 'pwtest123', newPassword: 'new456' });
  assert.strictEqual(res.location, '/Admin/TicketsAdmin/TicketAnalytics');
  const page = await request(res.location, cookie);
  assert.match(page.text, /alert-dismissible[^]*Your password has been changed/);
  await signIn('pwtest', 'new456');
  assert.match((await request('/Home/Login', null, { userName: 'pwtest', password: 'pwtest123' })).text, /The user name or password is wrong/);
});
