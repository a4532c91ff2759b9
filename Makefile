SHELL := /bin/bash
WEB := $(CURDIR)/src/Web
JQUERY := $(WEB)/Includes/JS/Jquery
MONO := fastcgi-mono-server4 /applications=/:$(WEB) /socket=tcp:127.0.0.1:9000
NGINX := nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;'

.PHONY: deps run test

deps:
	apt-get update
	apt-get install -y mono-fastcgi-server4 nginx-light mono-mcs libmono-system-web-extensions4.0-cil libmono-system-data4.0-cil
	npm ci --no-audit --no-fund
	mkdir -p $(JQUERY)
	cp node_modules/jquery/dist/jquery.min.js node_modules/jquery-ui/dist/jquery-ui.min.js $(JQUERY)/
	cp -r node_modules/jquery-ui/dist/themes/base/. $(JQUERY)/
	for f in node_modules/jquery-ui/ui/i18n/datepicker-*.js; do cp $$f $(JQUERY)/jquery.ui.$${f##*/}; done

run: deps
	$(MONO) & trap 'kill $$!' EXIT; $(NGINX)

test: deps
	$(MONO) & mono=$$!; $(NGINX) & nginx=$$!; trap 'kill $$mono $$nginx' EXIT; \
	for i in $$(seq 180); do curl -sf -o /dev/null http://127.0.0.1:8080/_Includes/MensajeError.aspx && break; sleep 1; done; \
	node --test tests/*.test.js && dotnet test tests
