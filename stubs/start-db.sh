#!/bin/bash
# Starts the ERP database's stand-in, MariaDB on this machine, and loads ice.sql into it (as root).
set -e
service mariadb start
mariadb < "$(dirname "$0")/ice.sql"
