// 浏览器测试：在 Debian 的 chromium（无头）中经真实宿主使用示例页与测试页。
import { test, before, after, beforeEach } from 'node:test';
import assert from 'node:assert/strict';
import { chromium } from 'playwright-core';

const url = process.env.HTB_URL || 'http://127.0.0.1:8080/';
let browser, page;

before(async () => {
	browser = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--headless', '--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
});
after(() => browser.close());
beforeEach(async () => {
	page = await browser.newPage();
	await page.goto(url);
});

const body = (editor = 'Editor_Editor') => page.frameLocator('#' + editor).locator('body');
const html = (editor) => body(editor).innerHTML();

async function typeAndSelect(text, editor) {
	await body(editor).click();
	await page.keyboard.press('Control+A');
	await page.keyboard.type(text);
	await page.keyboard.press('Control+A');
}

async function submit() {
	await page.click('#Submit');
	return page.locator('#Posted').innerText();
}

test('typed text made bold with the Bold button comes back in Text', async () => {
	await typeAndSelect('粗体文字');
	await page.click('img[title="粗体"]');
	assert.equal(await submit(), '<p><b>粗体文字</b></p>');
});

test('FontNameList and FormatBlockList apply the chosen value', async () => {
	await typeAndSelect('标题');
	await page.selectOption('select[title="字体"]', 'Arial');
	await page.selectOption('select[title="段落格式"]', '<h1>');
	assert.equal(await html(), '<h1><font face="Arial">标题</font></h1>');
});

test('a colour list applies its colour and its blank option does nothing', async () => {
	await page.goto(url + 'tests/Modes.aspx');
	await typeAndSelect('颜色', 'C_Editor');
	const fore = page.locator('select', { has: page.locator('option', { hasText: '字体颜色' }) });
	await fore.selectOption('#FF0000');
	const coloured = await html('C_Editor');
	assert.equal(coloured, '<p><font color="#ff0000">颜色</font></p>');
	await fore.selectOption({ index: 0 });
	assert.equal(await html('C_Editor'), coloured);
});

test('the colour dialog colours the selection from both colour buttons', async () => {
	await typeAndSelect('彩色');
	for (const [button, pick] of [['字体颜色', p => p.click('td[title="#FF0000"]')], ['背景色', async p => { await p.fill('#color', '#00FF00'); await p.click('text=确定'); }]]) {
		const [dialog] = await Promise.all([page.waitForEvent('popup'), page.click(`img[title="${button}"]`)]);
		await dialog.waitForLoadState();
		await Promise.all([dialog.waitForEvent('close'), pick(dialog)]);
	}
	const posted = await submit();
	assert.match(posted, /color="#ff0000"/);
	assert.match(posted, /background-color: rgb\(0, 255, 0\)/);
});

test('source view shows the HTML as text and posts the source as edited', async () => {
	await page.click('input[title="源代码"]');
	assert.equal(await body().innerText(), '<p>你好，HtmlTextBox！</p>');
	await typeAndSelect('<h2>源码</h2>');
	assert.equal(await submit(), '<h2>源码</h2>');
});

test('InsertDate inserts today\'s date and WordCount reports the count', async () => {
	await typeAndSelect('你好 world foo');
	await page.keyboard.press('End');
	await page.click('img[title="插入日期"]');
	const today = await page.evaluate(() => new Date().toLocaleDateString());
	assert.equal(await body().innerText(), '你好 world foo' + today);
	await page.evaluate(() => Editor_Editor.document.body.innerHTML = '<p>你好 world foo</p>');
	let message;
	page.once('dialog', dialog => { message = dialog.message(); dialog.dismiss(); });
	await page.click('img[title="字数统计"]');
	assert.equal(message, '字数：4，字符数：10');
});

test('toolbar images take the hover and pressed look', async () => {
	const bold = page.locator('img[title="粗体"]');
	await bold.hover();
	assert.equal(await bold.evaluate(i => i.style.backgroundColor), 'rgb(193, 210, 238)');
	await page.mouse.down();
	assert.equal(await bold.evaluate(i => i.style.backgroundColor), 'rgb(152, 181, 226)');
	await page.mouse.up();
	await page.mouse.move(600, 600);
	assert.equal(await bold.evaluate(i => i.style.backgroundColor), '');
});

test('CreateLink asks for the URL, a cancelled prompt does nothing, WordClean strips Word markup', async () => {
	await typeAndSelect('链接');
	for (const answer of [null, 'http://example.org/']) {
		page.once('dialog', dialog => answer ? dialog.accept(answer) : dialog.dismiss());
		await page.click('img[title="插入链接"]');
	}
	assert.equal(await html(), '<p><a href="http://example.org/">链接</a></p>');
	await page.evaluate(() => Editor_Editor.document.body.innerHTML = '<p class="MsoNormal" style="mso-line-height:1">字<o:p></o:p><span lang="EN"> </span></p>');
	await page.click('img[title="清除Word格式"]');
	assert.equal(await html(), '<p>字</p>');
});
