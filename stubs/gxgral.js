/* Stand-in for the GeneXus client script (not the real product): the `gx` object that the
   MailMensaje page's markup calls, and the drawing of its grids from their ContainerData
   hidden fields (see GeneXus.WebControls.GXWebGrid). */
var gx = (function () {
  function form() { return document.getElementById('MAINFORM'); }
  function field(name) { return document.getElementsByName(name)[0]; }

  function input(type, name, value) {
    var e = document.createElement('input');
    e.type = type;
    if (name) { e.name = name; e.id = name; }
    if (value !== undefined) e.value = value;
    return e;
  }

  /* Copies attributes written as HTML text (onfocus="…" gxoch1="…") onto an element. */
  function setAttributes(e, text) {
    var tmp = document.createElement('div');
    tmp.innerHTML = '<span ' + (text || '') + '></span>';
    Array.prototype.forEach.call(tmp.firstChild.attributes, function (a) { e.setAttribute(a.name, a.value); });
  }

  /* A blob's link shows its file name, kept in the line's <control>_Filename_/_Filetype_<n> fields. */
  function drawCell(tr, cell, hidden) {
    var td = tr.insertCell(-1);
    if (cell.type === 'blob') {
      if (cell.url) {
        var a = document.createElement('a');
        a.href = cell.url;
        a.target = '_blank';
        var name = hidden[cell.name.replace(/_(\d+)$/, '_Filename_$1')], type = hidden[cell.name.replace(/_(\d+)$/, '_Filetype_$1')];
        a.textContent = name ? name + (type ? '.' + type : '') : cell.url.split('/').pop();
        td.appendChild(a);
      }
      if (cell.enabled) {
        var f = input('file', cell.name);
        setAttributes(f, cell.events);
        td.appendChild(f);
      }
    } else {
      var e = input('text', cell.name, cell.value);
      e.readOnly = !cell.enabled;
      e.className = cell.enabled ? 'Attribute' : 'ReadonlyAttribute';
      td.appendChild(e);
    }
    return cell.type === 'blob' && cell.enabled;
  }

  /* A row: its cells, its hidden fields and, for a stored line that can be changed, a box to delete it.
     Answers whether the line can be changed. */
  function drawRow(table, row) {
    var tr = table.insertRow(-1), editable = false;
    row.Cells.forEach(function (cell) { editable = drawCell(tr, cell, row.Hidden) || editable; });
    var td = tr.insertCell(-1), deleted = null, exists = false;
    Object.keys(row.Hidden).forEach(function (name) {
      var h = input('hidden', name, row.Hidden[name]);
      td.appendChild(h);
      if (name.indexOf('nRcdDeleted_') === 0) deleted = h;
      if (name.indexOf('nRcdExists_') === 0) exists = h.value === '1';
    });
    if (editable && exists && deleted) {
      var box = input('checkbox');
      box.title = 'Eliminar';
      box.checked = deleted.value === '1';
      box.onchange = function () { deleted.value = box.checked ? '1' : '0'; };
      td.appendChild(box);
      td.appendChild(document.createTextNode(' Eliminar'));
    }
    return editable;
  }

  function drawGrid(data) {
    var grid = JSON.parse(data.value), div = document.getElementById(grid.GridName + 'ContainerDiv');
    if (!div) return;
    var table = document.createElement('table'), head = table.insertRow(-1);
    grid.Columns.concat([{ Title: '' }]).forEach(function (c) {
      var th = document.createElement('th');
      th.textContent = c.Title;
      head.appendChild(th);
    });
    var editable = false;
    grid.Rows.forEach(function (r) { editable = drawRow(table, r) || editable; });
    div.appendChild(table);
    var rows = field('nRC_' + grid.GridName);
    if (!rows || !editable) return;
    /* New blank lines come from the server (gxajaxNewRow_<grid>,<nRC>,<idx>,<sidx>). */
    var add = document.createElement('a');
    add.href = '#';
    add.textContent = 'Agregar línea';
    add.onclick = function () {
      var n = parseInt(rows.value || '0', 10) + 1, sidx = ('000' + n).slice(-4);
      var req = new XMLHttpRequest();
      req.open('GET', location.pathname + '?gxajaxNewRow_' + grid.GridName + ',' + n + ',' + n + ',' + sidx);
      req.setRequestHeader('GX-Ajax-Key', field('GX_AJAX_KEY').value);
      req.onload = function () {
        if (req.status !== 200) return;
        JSON.parse(req.responseText).Rows.forEach(function (r) { drawRow(table, r); });
        rows.value = n;
      };
      req.send();
      return false;
    };
    div.appendChild(add);
  }

  var api = {
    evt: {
      /* Sends a server event: _EventName is 'E<NAME>.' */
      execEvt: function (cmp, isGrid, eventName, ctrl) {
        field('_EventName').value = eventName;
        if (api.csv.validForm()) form().submit();
      },
      onfocus: function () {},
      onblur: function () {},
      onkeyup: function () {},
      /* Enter in a field (not in a text area) sends the Enter event when the page has one. */
      onkeypress: function (e, hasEnter) {
        if (e && hasEnter && e.keyCode === 13 && e.target.tagName !== 'TEXTAREA') {
          e.preventDefault();
          api.evt.execEvt('', false, 'EENTER.', e.target);
        }
      },
      /* Runs the change code of the control (gxoch1), e.g. marking its grid line as modified. */
      onchange: function (ctrl) {
        var code = ctrl.getAttribute('gxoch1');
        if (code) new Function(code).call(ctrl);
      }
    },
    fn: {
      setControlValue: function (name, value) {
        var e = field(name);
        if (e) e.value = value;
      }
    },
    csv: {
      validForm: function () { return true; }
    }
  };

  document.addEventListener('DOMContentLoaded', function () {
    var f = form();
    if (f) f.enctype = 'multipart/form-data';
    Array.prototype.forEach.call(document.querySelectorAll('input[type=hidden][name$=ContainerData]'), drawGrid);
    document.body.style.opacity = 1;
  });
  return api;
})();
