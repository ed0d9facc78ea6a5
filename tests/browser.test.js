// The Ticket Analytics page's script in Debian's Chromium. This machine reaches no CDN: the same
// libraries, installed from npm, answer those requests.
const test = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const cdn = [
  ['code.jquery.com/jquery-3.5.1.min.js', 'jquery/dist/jquery.min.js'],
  ['code.jquery.com/ui/1.12.1/themes/base/', 'jquery-ui-dist/'],
  ['code.jquery.com/ui/1.12.1/', 'jquery-ui-dist/'],
  ['cdn.datatables.net/1.10.23/js/', 'datatables.net/js/'],
  ['cdn.datatables.net/1.10.23/', 'datatables.net-dt/'],
  ['cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/', 'jstree/dist/'],
  ['cdn.jsdelivr.net/npm/bootstrap@4.6.2/', 'bootstrap/'],
];

test('Ticket Analytics in Chromium', async () => {
  const browser = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--headless', '--no-sandbox', '--disable-gpu', '--disable-background-networking'] });
  try {
    const page = await browser.newPage();
    await page.route(/^https?:\/\/(?!127\.0\.0\.1)/, (route) => {
      const url = new URL(route.request().url());
      const [prefix, folder] = cdn.find(([prefix]) => (url.host + url.pathname).startsWith(prefix));
      route.fulfill({ path: require.resolve(folder + (url.host + url.pathname).slice(prefix.length)) });
    });
    await page.goto('http://127.0.0.1:8080/');
    await page.fill('#userName', 'admin');
    await page.fill('#password', 'admin123');
    await Promise.all([page.waitForURL('**/Admin/TicketsAdmin/TicketAnalytics'), page.click('button[type=submit]')]);

    const rows = () => page.$$eval('#tblAllTickets tbody tr', (trs) => trs.filter((tr) => tr.style.display !== 'none').map((tr) => [...tr.cells].map((td) => td.textContent)));
    await page.waitForSelector('#tblAllTickets tbody tr td[Searchable]');
    assert.strictEqual(await page.textContent('#tblAllTickets thead th:nth-child(2)'), 'Brand');
    assert.deepStrictEqual(await rows(), [['1', 'Acme', '2', '2', '1'], ['2', 'Globex', '2', '1', '1'], ['3', 'Initech', '1', '0', '2']]);

    await page.type('#txtsearch', 'glob');
    assert.deepStrictEqual((await rows()).map((r) => r[1]), ['Globex']);
    await page.fill('#txtsearch', '');
    await page.dispatchEvent('#txtsearch', 'keyup');

    await Promise.all([page.waitForResponse(/getTicketAnalytics\?type=2/), page.selectOption('#ddlType', '2')]);
    await page.waitForFunction(() => $('#tblAllTickets thead th').eq(1).text() === 'Group');
    assert.deepStrictEqual(await rows(), [['1', 'Billing', '3', '1', '2'], ['2', 'Technical', '2', '2', '2']]);

    await Promise.all([page.waitForResponse(/getTicketAnalytics\?type=3/), page.selectOption('#ddlType', '3')]);
    await page.waitForFunction(() => $('#tblAllTickets thead th').eq(1).text() === 'User');
    // The server sends the rows by name; they show sorted by Open, S.No. numbering them as shown.
    const users = [['1', 'admin', '2', '1', '1'], ['2', 'ravi', '2', '0', '2'], ['3', 'meena', '1', '2', '1']];
    assert.deepStrictEqual(await rows(), users);

    await page.evaluate(() => $('#tblAllTickets tbody').empty());
    await Promise.all([page.waitForResponse(/getTicketAnalytics/), page.click('.refresh_btn')]);
    await page.waitForSelector('#tblAllTickets tbody tr td[Searchable]');
    assert.deepStrictEqual(await rows(), users);

    await Promise.all([page.waitForURL('**/TicketAnalyticsDet?id=2&Type=3**'), page.click('#tblAllTickets td:text("ravi")')]);
    assert.strictEqual(await page.textContent('h3'), 'User: ravi');
    assert.strictEqual(await page.locator('#tblTickets tbody tr').count(), 4);
  } finally {
    await browser.close();
  }
});
