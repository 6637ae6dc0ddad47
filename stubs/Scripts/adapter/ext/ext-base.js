/* Stand-in for ExtJS 2.x adapter/ext/ext-base.js: defines the Ext namespace object, nothing more.
   Put the real ExtJS 2.x file at this path before building to replace it. */
var Ext = Ext || {};
