set -e
cd "$(dirname "$0")"
dpkg -s postgresql >/dev/null 2>&1 || (apt-get update && apt-get install -y postgresql)
service postgresql start
su postgres -c "psql -q -c 'DROP DATABASE IF EXISTS scheduler WITH (FORCE)' -c 'DROP ROLE IF EXISTS scheduler' -c \"CREATE ROLE scheduler LOGIN PASSWORD 'scheduler'\" -c 'CREATE DATABASE scheduler OWNER scheduler'"
PGPASSWORD=scheduler psql -q -h localhost -U scheduler -d scheduler -v ON_ERROR_STOP=1 -f Scheduler.sql
