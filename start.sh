nginx -c "$PWD/nginx.conf" 2> /tmp/nginx.log
cd src/WEB__
[ -f App_Data/Course.db ] || sqlite3 App_Data/Course.db < App_Data/Course.sql
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 > /tmp/mono.log 2>&1 &
until curl -sf -o /dev/null http://127.0.0.1:8080/login.aspx; do sleep 1; done
